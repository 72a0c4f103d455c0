using System.Collections.Generic;
using UnityEngine;

[assembly: Xunit.CollectionBehavior (DisableTestParallelization = true)]

/// <summary>
/// Builds a test's scene from objects and components, as a scene file would, and takes it down
/// again: the engine stand-in has one scene for the whole run.
/// </summary>
public abstract class Scene : System.IDisposable {

	readonly List<GameObject> made = new List<GameObject> ();

	protected GameObject Make (string name, float x = 0, float y = 0, string tag = "Untagged") {
		GameObject g = new GameObject (name);
		g.tag = tag;
		g.transform.position = new Vector3 (x, y, 0);
		made.Add (g);
		return g;
	}

	protected T Make<T> (string name = "", float x = 0, float y = 0, string tag = "Untagged") where T : Component, new () {
		return Make (name, x, y, tag).AddComponent<T> ();
	}

	/// <summary>An object with a box collider, solid or a trigger.</summary>
	protected GameObject Box (string name, float x, float y, string tag = "Untagged", bool trigger = false) {
		GameObject g = Make (name, x, y, tag);
		g.AddComponent<Collider2D> ().isTrigger = trigger;
		return g;
	}

	/// <summary>A box with a Rigidbody2D, which trigger contacts need on one side.</summary>
	protected Rigidbody2D Body (string name, float x, float y, string tag = "Untagged", bool trigger = false) {
		return Box (name, x, y, tag, trigger).AddComponent<Rigidbody2D> ();
	}

	protected GameObject Ground (float x, float y, float width, string layer = "Ground") {
		GameObject g = Box (layer, x, y);
		g.layer = LayerMask.NameToLayer (layer);
		g.GetComponent<Collider2D> ().size = new Vector2 (width, 1);
		return g;
	}

	protected static int Mask (string layer) {
		return 1 << LayerMask.NameToLayer (layer);
	}

	protected Camera MainCamera () {
		return Make<Camera> ("Camera", 0, 0, "MainCamera");
	}

	protected SoundManager Sound () {
		SoundManager sound = Make<SoundManager> ("Sound");
		sound.myAudio = sound.gameObject.AddComponent<AudioSource> ();
		// The last scene's manager is gone, so this one's Awake takes the slot.
		SoundManager.instance = null;
		return sound;
	}

	protected static void Frames (int count = 1) {
		Engine.Run (count);
	}

	protected static void MoveTo (Component c, float x, float y) {
		c.transform.position = new Vector3 (x, y, 0);
		Frames ();
	}

	public void Dispose () {
		foreach (GameObject g in made) {
			foreach (GameObject other in GameObject.FindGameObjectsWithTag (g.tag)) {
				Object.Destroy (other);
			}
			Object.Destroy (g);
		}
	}
}
