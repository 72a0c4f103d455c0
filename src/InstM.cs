/*
 * Spawns a copy of M at a random x in [-2.1, 2.1] and y 6 once the accumulated frame time exceeds
 * Delay.
 */
using UnityEngine;

public class InstM : MonoBehaviour {

	public float Timer;
	public GameObject M;
	public float A;
	public float Delay = 0.3f;

	void Update () {
		Timer += Time.deltaTime;

		if (Timer > Delay) {
			A = Random.Range (-2.1f, 2.1f);

			GameObject M_Instance = Instantiate (M, transform.position, transform.rotation);
			M_Instance.transform.position = new Vector2 (A, 6f);

			// The reset drops any time beyond Delay.
			Timer = 0f;
		} 
	}
}
