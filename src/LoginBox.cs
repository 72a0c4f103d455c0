using UnityEngine;

public class LoginBox : MonoBehaviour {

	public int A;
	// Use this for initialization
	void Start () {
		A = PlayerPrefs.GetInt ("2Box", 0);
		PlayerPrefs.Save ();

		// Refills "2Box" to 15 whenever fewer than one remain at scene start.
		if (A < 1) {
			PlayerPrefs.SetInt ("2Box", 15);
		}
	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
