/*
 * Button handler that loads the scene whose name is in _SecenName.
 */
using UnityEngine;

public class LoadScean : MonoBehaviour {

	public string _SecenName = string.Empty;

	// Use this for initialization
	void Start () {
	
	}

	public void OnBtt ()
	{
		Application.LoadLevel (_SecenName);
	}

}
