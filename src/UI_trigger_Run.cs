/*
 * Button handler that loads the scene whose name is in _SecenName.
 */
using UnityEngine;

public class UI_trigger_Run : MonoBehaviour {
	public string _SecenName = string.Empty;

	public void OnStart ()
	{
		Application.LoadLevel (_SecenName);
	}
}
