/*
 * Hides aa when OnDW is called while any collider is inside this trigger, and shows it again each
 * time one leaves.
 */
using UnityEngine;

public class CanDown : MonoBehaviour {

	public GameObject aa;

	private bool isDW;
	/// <summary>
	/// Counts overlapping colliders of any tag, so two colliders inside count as 2.
	/// </summary>
	private int DWcount;
		
	void Awake () {
			isDW = false;
			aa.SetActive (true);
	}

	void OnTriggerEnter2D(Collider2D other){
		DWcount++;
		isDW = true;
	}
	void OnTriggerExit2D(Collider2D other){
		DWcount--;
		// Stays true until the last collider leaves. For example, enter, enter, exit leaves the
		// count at 1.
		isDW = DWcount > 0;
		aa.SetActive (true);
	}
	public void OnDW(){
		if (isDW) {
				aa.SetActive (false);
		}
		}
}
