using UnityEngine;

public class MoveOb : MonoBehaviour {

	public int _Movespeed;
	
	// Update is called once per frame
	void Update () {
		// Moves left in local space at _Movespeed units per second.
		transform.Translate(new Vector3(-_Movespeed * Time.deltaTime ,0,0));
	}


}
