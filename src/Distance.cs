/*
 * Each frame, shows the distance between A and B in Miter and tracks the largest distance seen in
 * aa, also shown in OverMiter. It stores aa under "Score" in PlayerPrefs whenever aa beats the
 * saved value.
 */
using UnityEngine;
using UnityEngine.UI;

public class Distance : MonoBehaviour {

	public float a;
	public float aa;
	public Transform A;
	public Transform B;
	public Text Miter;
	public Text OverMiter;
	public float Score;
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
		Score = PlayerPrefs.GetFloat("Score",0);
		PlayerPrefs.Save ();
		float distance = Vector3.Distance (A.position, B.position);
		// N0 rounds to a whole number with group separators, so 12.6 shows as "13M".
		string distanceText = distance.ToString ("N0");
		Miter.text = distanceText + "M";
		if (distance > aa) {
			OverMiter.text = distanceText + "M";
			aa = distance;
		}
		// Score was read at the top of this frame, so a new best is written as soon as aa passes
		// it.
		if (Score < aa) {
			PlayerPrefs.SetFloat ("Score", aa);
		}
	}
}
