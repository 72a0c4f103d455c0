/*
 * Marks a stage as cleared when the player touches it, advancing the saved "StageSC" progress only
 * from the expected value.
 */
using UnityEngine;

public class StageSC : MonoBehaviour {

	public int A;
	public int NeedA;
	public GameObject ClearUI;

	// Use this for initialization
	void Start () {
		ClearUI.SetActive (false);
		// Progress is read once at Start, so a change made after that is not seen here.
		A = PlayerPrefs.GetInt ("StageSC", 0);
		PlayerPrefs.Save ();
	}

	void OnTriggerEnter2D(Collider2D other){
		if (other.gameObject.CompareTag ("Player")) {
				// Progress advances only when this stage's NeedA equals the stored value. For
				// example, stored 2 and NeedA 2 give 3, while replaying NeedA 1 only shows the
				// clear UI.
				if(NeedA == A){
				PlayerPrefs.SetInt("StageSC",A+1);
				ClearUI.SetActive(true);
				}
				else{
				ClearUI.SetActive(true);
				}
	}
	}
	// Update is called once per frame
	void Update () {
	
	}
}
