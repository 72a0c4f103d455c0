using UnityEngine;
using System.Collections.Generic;

/// <summary>
/// Pools of reusable objects, one for each prefab in Prefabs, found by the prefab's name.
/// </summary>
public class ObjectPool : MonoBehaviour {

	public GameObject[] Prefabs;

	private Dictionary<string, Stack<GameObject>> pools = new Dictionary<string, Stack<GameObject>> ();

	/// <summary>
	/// Hands out an inactive object for the caller to activate. An empty pool makes a new copy of
	/// its prefab.
	/// </summary>
	public GameObject PopFromPool (string name, Transform parent = null) {
		Stack<GameObject> pool = Pool (name);
		GameObject obj;
		if (pool.Count > 0) {
			obj = pool.Pop ();
		} else {
			GameObject prefab = System.Array.Find (Prefabs, p => p.name == name);
			obj = Instantiate (prefab, prefab.transform.position, prefab.transform.rotation);
			obj.SetActive (false);
		}
		obj.transform.parent = parent;
		return obj;
	}

	public void PushToPool (string name, GameObject obj) {
		obj.SetActive (false);
		Pool (name).Push (obj);
	}

	private Stack<GameObject> Pool (string name) {
		Stack<GameObject> pool;
		if (!pools.TryGetValue (name, out pool)) {
			pool = pools [name] = new Stack<GameObject> ();
		}
		return pool;
	}
}
