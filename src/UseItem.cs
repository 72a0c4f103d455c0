/*
 * Teleports the player to TellPos when they enter this trigger while the key item's KeySc is 1,
 * then calls OnSetOutImage on the key item.
 */
using UnityEngine;

public class UseItem : MonoBehaviour {

	public KeyItem Key;

	private Transform PlayerPos;
	public Transform TellPos;

	// Use this for initialization
	void Start () {
		// Both lookups run once at Start and need objects tagged "Player" and "KeyG" to be present
		// then.
		PlayerPos = GameObject.FindGameObjectWithTag ("Player").transform;
		Key = GameObject.FindGameObjectWithTag ("KeyG").GetComponent<KeyItem> ();
	}

	void OnTriggerEnter2D(Collider2D other){
		// The player tag and KeySc equal to 1 must both hold. Any other KeySc value does nothing.
		if (other.gameObject.CompareTag ("Player")&&Key.KeySc == 1) {
			PlayerPos.position = TellPos.position;
			Key.OnSetOutImage();
				}
	}
	// Update is called once per frame
	void Update () {
	
	}
}
