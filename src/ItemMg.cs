using UnityEngine;

/// <summary>
/// Shows the Tell object when this object's trigger meets a collider tagged "Tell".
/// </summary>
public class ItemMg : MonoBehaviour {
	
	public GameObject Tell;
	private bool tell;
	private bool Boot;

	void Awake () {
		Tell.SetActive (false);
		tell = false;
	}

	void OnTriggerEnter2D(Collider2D other){
		if (other.gameObject.CompareTag ("Tell")) {
				Tell.SetActive (true);
		}
	}

	// Update is called once per frame
	void Update () {
		if (tell) {
				Boot = false;
		}
	}
}
