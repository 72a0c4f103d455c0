/*
 * Holds a static SoundManager reference and plays the coin and box sound effects through one
 * AudioSource.
 */
using UnityEngine;

public class SoundManager : MonoBehaviour {

	public static SoundManager instance;

	public AudioClip SoundMM;
	public AudioClip BoxLoad;
	public AudioSource myAudio;
	void Awake(){
		// Only the first instance to wake is stored. Later ones leave the reference unchanged.
		if (instance == null) {
			instance = this;
				}

	}
	public void PlayMM(){
		// PlayOneShot lets repeated plays overlap instead of cutting each other off.
		myAudio.PlayOneShot (SoundMM);
	}
	public void PlayBox(){
		myAudio.PlayOneShot (BoxLoad);
	}
}
