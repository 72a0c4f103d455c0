/*
 * Loads scenes from UI buttons, either a named one or a reload of the current one.
 */
using UnityEngine;

public class SceanLd : MonoBehaviour {
	public string LevelName = string.Empty;
	
	public void OnBtt () {
		Application.LoadLevel (LevelName);
	}
	public void OnRestart(){
		// Reloading by loadedLevel index restarts the current scene from scratch.
		Application.LoadLevel (Application.loadedLevel);
	}
}
