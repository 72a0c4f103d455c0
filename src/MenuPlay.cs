/*
 * Switches the menu between two states: a Play button, or Event, XXX and gold objects shown
 * together with animator changes.
 */
using UnityEngine;

public class MenuPlay : MonoBehaviour {
	public GameObject Btt_Play;

	public GameObject Btt_XXX;

	public GameObject Btt_Event;

	public Animator _anitor;

	public GameObject _InstGold;
	// Use this for initialization
	void Awake () {
		Btt_Event.SetActive (false);
		Btt_XXX.SetActive (false);
		_InstGold.SetActive (false);
	}
	/// <summary>
	/// Fires the animator's Back trigger and clears End. OnXXX undoes the object toggling and sets
	/// End.
	/// </summary>
	public void OnPaly(){
		_anitor.SetTrigger("Back");
		_anitor.SetBool ("End", false);
		Btt_Event.SetActive (true);
		Btt_XXX.SetActive (true);
		Btt_Play.SetActive (false);
		_InstGold.SetActive (true);
	}
	public void OnXXX(){
		_anitor.SetBool("End",true);
		Btt_Event.SetActive (false);
		Btt_XXX.SetActive (false);
		Btt_Play.SetActive (true);
		_InstGold.SetActive (false);
	}

}
