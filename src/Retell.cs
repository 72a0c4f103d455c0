using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// A button that returns the player to tr. After 7 s, the return happens by itself.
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
		// Once below 0, this runs on every later frame, placing the player at tr each time.
		if (timer < 0) {
			Player.position = tr.position;
			RetellBtt.SetActive (false);
					}


		}
}
