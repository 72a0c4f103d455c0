using UnityEngine;

public class EM1 : MonoBehaviour {

	public Animator anitor;
	public string Name = string.Empty;
	// Use this for initialization
	void Start () {
	
	}

	void OnTriggerEnter2D (Collider2D other)
	{
		if (other.gameObject.CompareTag ("Player"))
		{
			// Name is the animator bool, true while the player is inside and false after they
			// leave.
			anitor.SetBool (Name, true);
		}
	}

	void OnTriggerExit2D (Collider2D other)
	{
		if (other.gameObject.CompareTag ("Player"))
		{
			anitor.SetBool (Name, false);
		}
	}
	// Update is called once per frame
	void Update () {
	
	}
}
