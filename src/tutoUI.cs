/*
 * Steps through four tutorial panels. Each button hides the current one and shows the next, and
 * the last hides the whole tutorial.
 */
using UnityEngine;

public class tutoUI : MonoBehaviour {

	public GameObject tutoA;

	public GameObject tutoB;

	public GameObject tutoC;

	public GameObject tutoD;

	public GameObject TutoAll;
	// Use this for initialization
	void Start () {
	
	}
	/// <summary>
	/// The handlers assume the order Next, OnBox, OnTouch, OnCancel. Calling them out of order can
	/// leave two panels shown.
	/// </summary>
	public void Next(){
		tutoA.SetActive (false);
		tutoB.SetActive (true);
	}
	public void OnBox(){
		tutoB.SetActive (false);
		tutoC.SetActive (true);
	}
	public void OnTouch(){
		tutoC.SetActive (false);
		tutoD.SetActive (true);
	}
	public void OnCancel(){
		tutoD.SetActive (false);
		TutoAll.SetActive (false);
	}
}
