using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// A button that returns the player to tr. After 7 s, the return happens by itself if the button
/// has not been used.
/// </summary>
public class Retell : MonoBehaviour {
	public GameObject RetellBtt;

	public Transform tr;

	public Transform Player;

	public Text Timertx;

	public Image timerBar;
	public float timer = 7.0f;

	void Start () {
		RetellBtt.SetActive (true);
	}

	public void OnBtt(){
		Player.position = tr.position;
		RetellBtt.SetActive (false);
		}
	// Update is called once per frame
	void Update () {
		timer -= Time.deltaTime;
		Timertx.text = timer.ToString("N2");
		// Fill fraction of the 7 s total. For example, 3.5 s left gives 0.5.
		timerBar.fillAmount = timer / 7.0f;
		// Once below 0, the player is returned once, unless the button has already done it.
		if (timer < 0 && RetellBtt.activeSelf) {
			Player.position = tr.position;
			RetellBtt.SetActive (false);
					}


		}
}
