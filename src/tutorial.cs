/*
 * Loads the scene named "tutorial" when its button is pressed.
 */
using UnityEngine;

public class tutorial : MonoBehaviour {

	public void OnToto(){
		Application.LoadLevel ("tutorial");
	}
}
