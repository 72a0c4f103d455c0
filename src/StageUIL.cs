/*
 * Shows a stage button only once saved "StageSC" progress reaches NeedA, and loads SceanName when
 * the button is pressed.
 */
using UnityEngine;

public class StageUIL : MonoBehaviour {
	public GameObject UI;
	public int A;
	public int NeedA;
	public string SceanName = string.Empty;

	// Use this for initialization
	void Start () {
		UI.SetActive (false);
		A = PlayerPrefs.GetInt ("StageSC", 0);
		PlayerPrefs.Save ();
		// Unlocked at or above NeedA. With NeedA 3, a stored progress of 3 or more shows UI.
		if (A >= NeedA) {
			UI.SetActive(true);
		}
	}
	
	public void OnBtt () {
		Application.LoadLevel (SceanName);
	}
}
