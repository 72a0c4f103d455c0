using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Shows the integer stored under Name, or 0 if it is unset.
/// </summary>
public class stringBox : MonoBehaviour {

	public Text text;
	public int A;
	public string Name = string.Empty;
	// Update is called once per frame
	void Update () {
		A = PlayerPrefs.GetInt (Name, 0);
		PlayerPrefs.Save ();
		
		text.text = A.ToString();
	}
}
