using UnityEngine;

public class LoadObUI : MonoBehaviour {
	public GameObject BttOn;
	public GameObject BttOut;
	public GameObject Script;
	// Use this for initialization
	void Start () {
	
		BttOut.SetActive (false);
		Script.SetActive (false);
	}

	/// <summary>
	/// The buttons swap so only one shows, and Script is active only while the mode is on.
	/// </summary>
	public void OnBtt ()
	{
		BttOut.SetActive (true);
		BttOn.SetActive (false);
		Script.SetActive (true);
	}

	public void OutBtt ()
	{
		BttOut.SetActive (false);
		BttOn.SetActive (true);
		Script.SetActive (false);
	}

	// Update is called once per frame
	void Update () {
	
	}
}
