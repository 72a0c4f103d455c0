using UnityEngine;

/// <summary>
/// A pressure switch that any box or the player can hold down.
/// </summary>
public class SWitchA : MonoBehaviour {

	public Animator aintor;

	private bool SW;
	public GameObject A;
	public GameObject ChA;

	void OnTriggerEnter2D(Collider2D col){
		if ( col.gameObject.CompareTag("Box")||col.gameObject.CompareTag("Player")
		    ||col.gameObject.CompareTag("Box1") ) 
		{
			aintor.SetBool("On",true);
			SW = true;
			A.SetActive (false);
			ChA.SetActive (true);
		}
	}
	/// <summary>
	/// Leaving by any one of these tags releases the switch, even if another tagged object is still
	/// inside.
	/// </summary>
	void OnTriggerExit2D(Collider2D col){
		if (col.gameObject.CompareTag ("Box") || col.gameObject.CompareTag ("Player")
						|| col.gameObject.CompareTag("Box1")) 
		{
				aintor.SetBool ("On", false);
				SW = false;
				A.SetActive (true);
				ChA.SetActive (false);
		}
	}
}
