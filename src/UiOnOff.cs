using UnityEngine;

/// <summary>
/// Opens the UI panel from a trigger button and closes it from a close button. The panel starts
/// hidden.
/// </summary>
public class UiOnOff : MonoBehaviour {

	public GameObject UI;
	public GameObject Btt_X;
	public GameObject Btt_Trigger;
	// Use this for initialization
	void Start () {
		UI.SetActive (false);
	}

	public void OnBttXXX(){
		UI.SetActive (false);
	}
	public void OnBttTriggerDown(){
		UI.SetActive (true);
	}
}
