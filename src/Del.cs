using UnityEngine;

public class Del : MonoBehaviour {

	// Use this for initialization
	void Start () {
	
	}

	void OnTriggerEnter2D(Collider2D col)
	{
		// Only Box1-tagged objects are destroyed; other colliders are ignored.
		if (col.gameObject.CompareTag ("Box1")) {
			Destroy (col.gameObject);
		}
	}
	// Update is called once per frame
	void Update () {
		
	}
}
