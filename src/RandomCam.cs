using UnityEngine;

/// <summary>
/// Picks one of two cameras at random when the scene starts.
/// </summary>
public class RandomCam : MonoBehaviour {
	public int A;
	public GameObject Cam1;

	public GameObject Cam2;
	// Use this for initialization
	void Start () {
		Cam1.SetActive (false);
		Cam2.SetActive (false);

		// The int overload of Random.Range excludes its upper bound, so A is only ever 0 or 1.
		A = Random.Range (0, 2);
		if (A == 0) {
			Cam1.SetActive(true);
		}
		else if(A == 1){
				Cam2.SetActive(true);
		}
	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
