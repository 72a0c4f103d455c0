/*
 * Spawns an object from the shared pool every 0.2 seconds, starting when the scene starts and
 * never stopping.
 */
using UnityEngine;
using System.Collections;

public class Bootttttt : MonoBehaviour {

	public string PoolItemName;

	public Transform Pos;
	// Use this for initialization

	void Start () {
		StartCoroutine ("Fire");
	}

	/// <summary>
	/// Endless loop: each pass requests an object named by PoolItemName from the pool, activates
	/// it, then waits 0.2 s before the next one.
	/// </summary>
	IEnumerator Fire(){
		while (true) {
				GameObject boot = Singleton<ObjectPool>.Instance.PopFromPool(PoolItemName, null);
				boot.SetActive(true);
				yield return new WaitForSeconds(0.2f);
		}

	}
}
