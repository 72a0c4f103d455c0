using UnityEngine;

/// <summary>
/// Hides a while this renderer is seen by a camera, and shows it otherwise.
/// </summary>
public class GUIonoff : MonoBehaviour {

	public GameObject a;

	void Awake () {
		a.SetActive (true);
		}
	void OnBecameVisible(){
		a.SetActive (false);
	}
	void OnBecameInvisible(){
		a.SetActive (true);
	}
}
