/*
 * On start, fills the EncryptedPlayerPrefs keys, then reads the integer stored under "S", adds a
 * and writes the sum back. So each start raises it by a, for example 10 becomes 15.
 */
using UnityEngine;
using UnityEngine.UI; 

public class Client : MonoBehaviour {

	public Text displayText;

	public int b;
	public int a = 5;

	void Start()
	{
		// Runs before SaveUserData so the keys field is filled before the read and write.
		InitEncryptedPlayerPrefs ();
		SaveUserData ();
	}

	private void InitEncryptedPlayerPrefs()
	{
		// Initialize encryption/decryption keys
		EncryptedPlayerPrefs.keys = new string[] 
		{
			"<KEY_1>", "<KEY_2>", "<KEY_3>", "<KEY_4>", "<KEY_5>", "<KEY_6>", "<KEY_7>"
		};
	}

	private void SaveUserData()
	{
		// Save user data
		b = EncryptedPlayerPrefs.GetInt("S");
		EncryptedPlayerPrefs.SetInt ("S", b + a);
		Debug.Log ("Saved!");
	}
}
