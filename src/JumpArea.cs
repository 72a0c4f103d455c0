/*
 * GroundCollider2D is deactivated while a Player-tagged object is inside this trigger, and
 * reactivated when it leaves.
 */
using UnityEngine;

public class JumpArea : MonoBehaviour {
	public GameObject GroundCollider2D;

	void OnTriggerEnter2D(Collider2D other)
	{
		if (other.gameObject.tag == "Player") {
			GroundCollider2D.SetActive (false);
		} 
	}

	void OnTriggerExit2D(Collider2D other)
	{
		if (other.gameObject.tag == "Player") {
			GroundCollider2D.SetActive (true);
		}
	}

	// Update is called once per frame
	void Update () {
	
	}
}
