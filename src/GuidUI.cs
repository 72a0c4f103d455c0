/*
 * Makes this object drift toward tr each frame, keeps it inside the camera view and turns it to
 * face tr.
 */
using UnityEngine;

public class GuidUI : MonoBehaviour {
	public Transform tr;
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {


		// With t = Time.deltaTime, each frame covers that fraction of the remaining gap. At 60 fps
		// this is about 1/60 of it.
		transform.position = Vector3.Lerp (transform.position, tr.position , Time.deltaTime);
		
		Vector3 viewportPos = Camera.main.WorldToViewportPoint (transform.position);
		// Clamping the viewport coordinates to 0..1 keeps the object on screen even when tr is off
		// screen.
		viewportPos.x = Mathf.Clamp01 (viewportPos.x);
		viewportPos.y = Mathf.Clamp01 (viewportPos.y);
		transform.position = Camera.main.ViewportToWorldPoint (viewportPos);
		
		// The direction is taken after clamping, so it points from the on-screen position toward
		// tr.
		Vector3 dir = tr.position - transform.position;		
		transform.rotation= Quaternion.LookRotation(dir);
	}
}
