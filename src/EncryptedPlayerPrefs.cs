using UnityEngine;
using System.Security.Cryptography;
using System.Text;

/// <summary>
/// Keeps ints in PlayerPrefs beside a check made from the value and one of keys, so that a value
/// edited by hand reads as the default.
/// </summary>
public static class EncryptedPlayerPrefs {

	public static string[] keys;

	public static void SetInt (string key, int value) {
		PlayerPrefs.SetString (key, value + ":" + Check (key, value));
	}

	public static int GetInt (string key, int defaultValue = 0) {
		string[] stored = PlayerPrefs.GetString (key, "").Split (':');
		int value;
		if (stored.Length == 2 && int.TryParse (stored [0], out value) && stored [1] == Check (key, value)) {
			return value;
		}
		return defaultValue;
	}

	/// <summary>
	/// The value picks which of keys goes into the check.
	/// </summary>
	private static string Check (string key, int value) {
		string secret = keys [(value & int.MaxValue) % keys.Length];
		return System.Convert.ToBase64String (MD5.HashData (Encoding.UTF8.GetBytes (secret + key + value)));
	}
}
