/*
 * When the Player enters this trigger, KeySc goes up by one, keyItem is hidden and KeyImage is
 * shown. OnSetOutImage lowers KeySc by one and hides KeyImage, which starts hidden.
 */
using UnityEngine;

public class KeyItem : MonoBehaviour {

	public int KeySc;
	public GameObject keyItem;
	public GameObject TellItem;

	public Transform TellPos;
	public GameObject KeyImage;
	// Use this for initialization
	void Start () {
		KeyImage.SetActive (false);
	}

	void OnTriggerEnter2D(Collider2D other)
	{
		if(other.gameObject.CompareTag("Player")){
			KeySc ++;
			keyItem.SetActive (false);
			KeyImage.SetActive (true);
		}
	}

	public void OnSetOutImage()
	{
		KeySc -= 1;
		KeyImage.SetActive (false);
	}
	// Update is called once per frame
	void Update () {
	
	}
}
