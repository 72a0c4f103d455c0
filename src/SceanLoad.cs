using UnityEngine;

/// <summary>
/// The start button's handler. The "StartMode" scene must be in the build settings.
/// </summary>
public class SceanLoad : MonoBehaviour {

	// Use this for initialization
	void Start () {
	
	}
	public void OnStart(){
		Application.LoadLevel ("StartMode");
	}

	
	// Update is called once per frame
	void Update () {
	
	}
}
