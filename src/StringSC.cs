using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Shows the float stored under Name as a best score, rewritten every frame.
/// </summary>
public class StringSC : MonoBehaviour {

	public Text text;
	public float A;
	public string Name = string.Empty;
	// Update is called once per frame
	void Update () {
		A = PlayerPrefs.GetFloat (Name, 0);
		PlayerPrefs.Save ();

		// N0 rounds to a whole number and adds group separators, so 1234.6 shows as "Best :1,235M"
		// in an English culture.
		string Sc = A.ToString ("N0");

		text.text = "Best :"+Sc+"M";
	}
}
