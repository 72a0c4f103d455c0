/*
 * Acts as a pressure switch. While any box or the player stands on it, the animator's "On" is set,
 * A is hidden and ChA is shown, and everything reverts when the last one leaves.
 */
using UnityEngine;

public class SWitchA : MonoBehaviour {

	public Animator aintor;

	private bool SW;
	/// <summary>
	/// Number of qualifying objects inside. It lets several objects hold the switch down together.
	/// </summary>
	private int SWcount;
	public GameObject A;
	public GameObject ChA;

	void OnTriggerEnter2D(Collider2D col){
		if ( col.gameObject.CompareTag("Box")||col.gameObject.CompareTag("Player")
		    ||col.gameObject.CompareTag("Box1") ) 
		{
			// Each qualifying entry counts, even when the switch is already on.
			SWcount++;
			aintor.SetBool("On",true);
			SW = true;
			A.SetActive (false);
			ChA.SetActive (true);
		}
	}
	/// <summary>
	/// The switch is released when the last of these tagged objects leaves.
	/// </summary>
	void OnTriggerExit2D(Collider2D col){
		if (col.gameObject.CompareTag ("Box") || col.gameObject.CompareTag ("Player")
						|| col.gameObject.CompareTag("Box1")) 
		{
				SWcount--;
				// For example, with a box and the player inside, the box leaving drops the count
				// to 1 and the switch stays on.
				if (SWcount > 0) return;
				aintor.SetBool ("On", false);
				SW = false;
				A.SetActive (true);
				ChA.SetActive (false);
		}
	}
}
