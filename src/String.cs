/*
 * Shows the saved "MM" total as text, reading it again every frame so that changes appear at once.
 */
using UnityEngine;
using UnityEngine.UI;

public class String : MonoBehaviour {

	public Text text;

	public int A;
	// Use this for initialization
	void Start () {
	
	}

	void Update () {
		A = PlayerPrefs.GetInt ("MM", 0);
		PlayerPrefs.Save ();

		text.text = A.ToString();
	}
}
