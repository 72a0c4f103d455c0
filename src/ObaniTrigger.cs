/*
 * Fires the animator's Awake trigger every frame while the player is inside, and End every frame
 * after the player leaves.
 */
using UnityEngine;

public class ObaniTrigger : MonoBehaviour {

	public Animator anitor;
	
	private bool start;
	private bool end;
	
	void OnTriggerEnter2D(Collider2D other){
		if (other.gameObject.CompareTag ("Player")) {
			start = true;
			end = false;
			}
		}
	void OnTriggerExit2D(Collider2D other){
		if (other.gameObject.CompareTag ("Player")) {
			end = true;
			start = false;
			}
		}
	/// <summary>
	/// Both flags start false, so no trigger fires before the player first enters.
	/// </summary>
	void Update () {
		
		if (start) {
			anitor.SetTrigger ("Awake");
				} 
		else if (end) {
			anitor.SetTrigger ("End");
				}
		
	}
}
