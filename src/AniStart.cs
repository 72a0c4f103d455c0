using UnityEngine;

/// <summary>
/// Fires the "Awake" trigger while the player stays inside the zone.
/// </summary>
public class AniStart : MonoBehaviour {

	public Animator anitor;

	private bool start;

	// Use this for initialization
	void Awake () {
		start = false;
		}

	void OnTriggerEnter2D(Collider2D other){
		if (other.gameObject.CompareTag ("Player")) {
				start = true;
					}
		}
	void OnTriggerExit2D(Collider2D other){
		if (other.gameObject.CompareTag ("Player")) {
			start = false;
			}
		}
	// Update is called once per frame
	void Update () {
		// The trigger is set every frame, not once, for as long as the player is inside.
		if (start) {
						anitor.SetTrigger("Awake");
				}
	}
}
