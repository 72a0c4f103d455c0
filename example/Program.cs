using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Plays the engine's part for the runner stage: builds it from the game's own scripts, wires
/// their fields as the scene would, runs frames through the stand-in, presses JumpBtt once and
/// prints the labels as the player runs.
/// </summary>
public static class Program {

	static GameObject Box (string name, float x, float y, string tag, bool trigger) {
		GameObject g = new GameObject (name);
		g.tag = tag;
		g.transform.position = new Vector3 (x, y, 0);
		g.AddComponent<Collider2D> ().isTrigger = trigger;
		return g;
	}

	public static void Main () {
		SoundManager sound = new GameObject ("SoundManager").AddComponent<SoundManager> ();
		sound.myAudio = sound.gameObject.AddComponent<AudioSource> ();

		GameObject ground = Box ("Ground", 20, -1, "Untagged", false);
		ground.layer = LayerMask.NameToLayer ("Ground");
		// Centred at x 20, y -1, the 60x1 ground spans x -10 to 50 with its top at y -0.5, just
		// under the player's 1-high box.
		ground.GetComponent<Collider2D> ().size = new Vector2 (60, 1);
		for (int i = 1; i <= 5; i++) {
			Box ("Coin", 4 * i, 0, "MM", true);
		}
		Box ("DelZone", 30, 0, "Del", true);
		GameObject dieUI = new GameObject ("DieUI");
		dieUI.SetActive (false);

		GameObject player = Box ("Player", 0, 0, "Player", false);
		PlayerController runner = player.AddComponent<PlayerController> ();
		runner._Movespeed = 5;
		runner.cc = player.GetComponent<Collider2D> ();
		runner.rb2D = player.AddComponent<Rigidbody2D> ();
		runner.anitor = player.AddComponent<Animator> ();
		// Both checks sit at the player's centre. The ground's top is 0.5 below that point, so the
		// 0.6 radius reaches it.
		runner.groundCheck = runner.CanDownPosition = player.transform;
		runner.groundCheckRadius = 0.6f;
		runner.groundLayers = 1 << LayerMask.NameToLayer ("Ground");
		runner.CanDwonGrounded = 1 << LayerMask.NameToLayer ("CanDwonGrounded");
		runner._DieUI = dieUI;

		Distance distance = new GameObject ("Distance").AddComponent<Distance> ();
		distance.A = new GameObject ("Start").transform;
		distance.B = player.transform;
		distance.Miter = distance.gameObject.AddComponent<Text> ();
		distance.OverMiter = new GameObject ("Best").AddComponent<Text> ();
		// String here is a component type from the game's scripts, since it is added with
		// AddComponent.
		String coins = new GameObject ("Coins").AddComponent<String> ();
		coins.text = coins.gameObject.AddComponent<Text> ();

		for (int step = 1; step <= 16 && player.activeSelf; step++) {
			if (step == 2) {
				runner.JumpBtt ();
				System.Console.WriteLine ("JumpBtt");
			}
			// 25 frames at the default 0.02 s make half a second per step, which is the 0.5 in the
			// printed time.
			Engine.Run (25);
			System.Console.WriteLine ("t=" + (step * 0.5f).ToString ("F1") + "s  coins " + coins.text.text + "  meters " + distance.Miter.text + "  height " + player.transform.position.y.ToString ("F2"));
		}
		System.Console.WriteLine ("player active: " + player.activeSelf + ", die UI shown: " + dieUI.activeSelf);
	}
}
