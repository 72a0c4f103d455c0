using UnityEngine;

public class DelBox : MonoBehaviour {

	// Use this for initialization
	void Start () {
	
	}
	void OnTriggerEnter2D(Collider2D other)
	{
		if (other.gameObject.CompareTag ("Box")) {
			Destroy (other.gameObject);
			// After removing a Box it deactivates itself until something reactivates it.
			gameObject.SetActive (false);
		}
	}
	// Update is called once per frame
	void Update () {
	
	}
}
