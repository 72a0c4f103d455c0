/*
 * Button handlers: OnStop shows and OnBack hides backUI, Restart reloads the current level by
 * index, and OnMenu loads the scene named Menu.
 */
using UnityEngine;

public class BackUI : MonoBehaviour {
	public GameObject backUI;

	public void OnStop () {
		backUI.SetActive (true);
	}

	public void OnBack () {
		backUI.SetActive (false);
	}

	public void Restart()
	{
		Application.LoadLevel (Application.loadedLevel);
	}

	public void OnMenu () 
	{
		Application.LoadLevel ("Menu");
	}
}
