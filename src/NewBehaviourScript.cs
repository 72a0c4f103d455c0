using UnityEngine;

/// <summary>
/// Has no logic. Attaching it changes nothing at runtime.
/// </summary>
public class NewBehaviourScript : MonoBehaviour {

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
