/*
 * Makes the camera track a target each frame, offset sideways by _Pos, then clamps its position to
 * a rectangle set in the inspector.
 */
using UnityEngine;

public class CameraCtrl : MonoBehaviour {

	public Transform AT1;
	private Transform AT;

	public float Clamp_X;
	public float Clamp_x;
	public float Clamp_Y;
	public float Clamp_y;

	public float _Pos;
	// Use this for initialization
	void Start () {
		// AT is read every frame, so AT1 must be assigned before Start runs.
		AT = AT1;
	}
	
	// Update is called once per frame
	void Update () {
	
		// Vector3.Lerp clamps t to 1, so 100 means the camera jumps straight to the target plus
		// _Pos, at z -10.
		transform.position = Vector3.Lerp (transform.position, new Vector3(AT.position.x+_Pos, AT.position.y, -10.0f), 100.0f);

				// Bounds are given as min then max: Clamp_x and Clamp_y are the lower limits,
				// Clamp_X and Clamp_Y the upper ones. The z clamp fixes z at -10.
				transform.position = new Vector3(Mathf.Clamp(transform.position.x,
						                                     Clamp_x, Clamp_X),
		                                 				Mathf.Clamp(transform.position.y,
		                                 				            Clamp_y, Clamp_Y),
		                                 				Mathf.Clamp(transform.position.z,
		                                 				            -10f, -10f));
	}

}
