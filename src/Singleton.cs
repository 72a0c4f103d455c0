using UnityEngine;

/// <summary>
/// Gives the scene's one T, found among its active objects.
/// </summary>
public static class Singleton<T> where T : Object {

	public static T Instance {
		get { return Object.FindObjectOfType<T> (); }
	}
}
