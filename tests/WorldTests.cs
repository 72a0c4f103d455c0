/*
 * Checks spawners, the ObjectPool, camera followers, teleports with keys, animation trigger zones,
 * a looping track and the EncryptedPlayerPrefs counter written by Client. Each test builds
 * components with the Scene helpers, steps frames, and reads positions, active states, Animator
 * bools or stored prefs. Player and Back are shared builders: a gravity-free body that MoveTo can
 * place exactly, and a Retell wired to that body with a home point at x -5. Spawned copies are
 * counted by tag search, so each template carries the tag it spawns.
 */
using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

/// <summary>Spawners and the pool, cameras, teleports and keys,
/// animation zones, the track loop and the saved counter.</summary>
public class WorldTests : Scene {

	[Fact]
	public void SpawnersPutCopiesAtRandomPointsInTheirRanges () {
		// The Gold template sits at (100, 100), outside its range, while its copies must land
		// within x 2 to 3 and y 4 to 5.
		InstGold gold = Make<InstGold> ();
		gold.Gold = Make ("Gold", 100, 100, "Gold");
		gold.Delay = 0.1f;
		gold._Rand_Lowx = 2;
		gold._Rand_MaxX = 3;
		gold._Rand_Lowy = 4;
		gold._Rand_MaxY = 5;
		InstM m = Make<InstM> ();
		m.M = Make ("M", 100, 100, "M");
		Frames (50);
		// Skip (1) takes one object out of each tag search, so the lengths below count copies
		// beside the template.
		Vector3[] golds = GameObject.FindGameObjectsWithTag ("Gold").Skip (1).Select (g => g.transform.position).ToArray ();
		Vector3[] ms = GameObject.FindGameObjectsWithTag ("M").Skip (1).Select (g => g.transform.position).ToArray ();
		// With Delay 0.1 over 50 frames, the copy count is expected to be between 7 and 9.
		Assert.InRange (golds.Length, 7, 9);
		Assert.All (golds, p => Assert.True (p.x >= 2 && p.x <= 3 && p.y >= 4 && p.y <= 5));
		Assert.Equal (3, ms.Length);
		// Exactly 3 InstM copies are expected, on the line y 6 between x -2.1 and 2.1.
		Assert.All (ms, p => Assert.True (p.x >= -2.1f && p.x <= 2.1f && p.y == 6));
	}

	[Fact]
	public void PoolHandsOutFiveASecondAndPickupTextRisesAndGoesBack () {
		// The pool gets inactive templates tagged Boot and Text, and the GuiTweein on the text
		// template knows it as Score.
		ObjectPool pool = Make<ObjectPool> ("Pool");
		GameObject boot = Make ("Boot", 0, 0, "Boot");
		GameObject text = Make ("Score", 0, 0, "Text");
		text.AddComponent<GuiTweein> ()._TextName = "Score";
		boot.SetActive (false);
		text.SetActive (false);
		pool.Prefabs = new [] { boot, text };
		Make<Bootttttt> ("Spawner").PoolItemName = "Boot";
		// Bootttttt asks the pool for Boot items by name, and 50 frames give 5 Boot objects.
		Frames (50);
		Assert.Equal (5, GameObject.FindGameObjectsWithTag ("Boot").Length);

		// The Inst_Txt pickup at x 10 calls up the Score text when the player body overlaps it.
		Box ("Pickup", 10, 0, trigger: true).AddComponent<Inst_Txt> ()._TxtName = "Score";
		Rigidbody2D player = Body ("Player", 10, 0, "Player");
		player.gravityScale = 0;
		Frames (2);
		GameObject shown = GameObject.FindGameObjectWithTag ("Text");
		// The text appears at the pickup's x of 10, rises above 0, and is inactive again 30 frames
		// later.
		Assert.Equal (10, shown.transform.position.x);
		Assert.True (shown.transform.position.y > 0);
		Frames (30);
		Assert.False (shown.activeSelf);
		// Leaving and re-entering the pickup shows the very same object, so the pool hands out its
		// existing text again.
		MoveTo (player, 20, 0);
		MoveTo (player, 10, 0);
		Assert.Same (shown, GameObject.FindGameObjectWithTag ("Text"));
	}

	[Fact]
	public void CamerasFollowWithinBoundsPickOneAtRandomAndTheGuidePointsAtItsTarget () {
		CameraCtrl follow = Make<CameraCtrl> ();
		follow.AT1 = Make ("Target", 3, 1).transform;
		// The target is at (3, 1), and the expected position (4, 0.5, -10) lies on both upper
		// bounds Clamp_X and Clamp_Y.
		follow._Pos = 2;
		follow.Clamp_x = 0;
		follow.Clamp_X = 4;
		follow.Clamp_y = -1;
		follow.Clamp_Y = 0.5f;
		RandomCam pick = Make<RandomCam> ();
		pick.Cam1 = Make ("Cam1");
		pick.Cam2 = Make ("Cam2");
		Camera cam = MainCamera ();
		GuidUI guide = Make<GuidUI> ();
		guide.tr = Make ("Goal", 20, 1).transform;
		Frames (20);
		Assert.Equal (new Vector3 (4, 0.5f, -10), follow.transform.position);
		// RandomCam must leave exactly one of its two cameras on.
		Assert.True (pick.Cam1.activeSelf != pick.Cam2.activeSelf);
		// The goal is off to the right at x 20, so the guide sits on the right viewport edge (x 1)
		// with its forward axis toward +x.
		Assert.Equal (1, cam.WorldToViewportPoint (guide.transform.position).x, 3);
		Assert.True ((guide.transform.rotation * new Vector3 (0, 0, 1)).x > 0.99f);
	}

	/// <summary>
	/// Gravity 0 keeps the body exactly where MoveTo places it.
	/// </summary>
	Rigidbody2D Player () {
		Rigidbody2D player = Body ("Player", 0, 0, "Player");
		player.gravityScale = 0;
		return player;
	}

	Retell Back (Rigidbody2D player) {
		Retell back = Make<Retell> ();
		back.RetellBtt = Make ("RetellButton");
		back.tr = Make ("Home", -5, 0).transform;
		back.Player = player.transform;
		back.Timertx = Make<Text> ();
		back.timerBar = Make<Image> ();
		return back;
	}

	[Fact]
	public void TeleportsMoveThePlayerAndAKeyIsSpentOnce () {
		Rigidbody2D player = Player ();
		// Entering the Tell trigger shows BttUI. OnTell then moves the player to trlPoint (50, 5)
		// at once and turns on trlEff.
		Tell tell = Box ("Tell", 10, 0, trigger: true).AddComponent<Tell> ();
		tell.Playertr = player.transform;
		tell.trlPoint = Make ("Point", 50, 5).transform;
		tell.BttUI = Make ("TellButton");
		tell.trlEff = Make ("Effect");
		// The arrival box at (50, 5) is expected to show tellposF instead of tellposBtt, and to
		// swap them back after the player goes home.
		tellPos prompt = Box ("Arrival", 50, 5, trigger: true).AddComponent<tellPos> ();
		prompt.tellposBtt = Make ("Prompt");
		prompt.tellposF = Make ("PromptF");
		Retell back = Back (player);
		KeyItem key = Box ("Key", 60, 0, "KeyG", true).AddComponent<KeyItem> ();
		key.keyItem = key.gameObject;
		key.KeyImage = Make ("KeyImage");
		UseItem door = Box ("Door", 70, 0, trigger: true).AddComponent<UseItem> ();
		door.TellPos = Make ("Beyond", 90, 0).transform;
		Frames ();
		Assert.False (tell.BttUI.activeSelf || tell.trlEff.activeSelf);
		MoveTo (player, 10, 0);
		Assert.True (tell.BttUI.activeSelf);
		tell.OnTell ();
		Assert.Equal (new Vector3 (50, 5, 0), player.transform.position);
		Assert.True (tell.trlEff.activeSelf);
		Frames ();
		Assert.False (tell.BttUI.activeSelf || prompt.tellposBtt.activeSelf);
		Assert.True (prompt.tellposF.activeSelf);
		// trlEff must be off again 35 frames after the teleport.
		Frames (35);
		Assert.False (tell.trlEff.activeSelf);
		// OnBtt returns the player to Home at x -5 and hides RetellButton.
		back.OnBtt ();
		Frames ();
		Assert.Equal (-5, player.transform.position.x);
		Assert.False (back.RetellBtt.activeSelf);
		Assert.True (prompt.tellposBtt.activeSelf && !prompt.tellposF.activeSelf);
		// The next test shows Retell bringing the player home by itself, so this one is destroyed
		// before the key steps.
		Object.Destroy (back.gameObject);

		// Touching the KeyG key sets KeySc to 1, hides the key and shows KeyImage.
		MoveTo (player, 60, 0);
		Assert.True (key.KeySc == 1 && !key.gameObject.activeSelf && key.KeyImage.activeSelf);
		// With a key held, the door sends the player to TellPos at 90 and spends the key, which
		// sets KeySc to 0 and hides KeyImage.
		MoveTo (player, 70, 0);
		Assert.Equal (90, player.transform.position.x);
		Assert.True (key.KeySc == 0 && !key.KeyImage.activeSelf);
		// With the key spent, the door leaves the player at 70.
		MoveTo (player, 70, 0);
		MoveTo (player, 70, 0);
		Assert.Equal (70, player.transform.position.x);
	}

	[Fact]
	public void RetellReturnsThePlayerByItselfAfterSevenSecondsAndADoorNeedsTheKey () {
		Rigidbody2D player = Player ();
		Retell back = Back (player);
		// This key has no collider and can't be picked up, so the door at 70 leaves the player
		// where it is.
		Make<KeyItem> ("Key", 60, 0, "KeyG").KeyImage = Make ("KeyImage");
		UseItem door = Box ("Door", 70, 0, trigger: true).AddComponent<UseItem> ();
		door.TellPos = Make ("Beyond", 90, 0).transform;
		MoveTo (player, 70, 0);
		Assert.Equal (70, player.transform.position.x);
		// At this point the timer shows 3.50 and a half-full bar, 3.5 being half of seven seconds,
		// and the return button is showing.
		Frames (174);
		Assert.Equal ("3.50", back.Timertx.text);
		Assert.Equal (0.5f, back.timerBar.fillAmount, 3);
		Assert.True (back.RetellBtt.activeSelf);
		// 180 more frames bring the player home to -5 without any press and hide the button.
		Frames (180);
		Assert.Equal (-5, player.transform.position.x);
		Assert.False (back.RetellBtt.activeSelf);
		// Once the player is home, nothing moves it away from x 30.
		MoveTo (player, 30, 0);
		Assert.Equal (30, player.transform.position.x);
	}

	[Fact]
	public void AnimationZonesFollowThePlayerInAndOut () {
		Rigidbody2D player = Player ();
		AniStart wake = Box ("Wake", 10, 0, trigger: true).AddComponent<AniStart> ();
		wake.anitor = wake.gameObject.AddComponent<Animator> ();
		ObaniTrigger ob = Box ("Ob", 20, 0, trigger: true).AddComponent<ObaniTrigger> ();
		ob.anitor = ob.gameObject.AddComponent<Animator> ();
		EM1 door = Box ("Door", 30, 0, trigger: true).AddComponent<EM1> ();
		door.anitor = door.gameObject.AddComponent<Animator> ();
		door.Name = "Open";
		Frames ();
		// AniStart sets Awake on entry. ObaniTrigger sets Awake on entry and End once the player
		// leaves. EM1 sets its Name bool on entry and clears it on exit.
		Assert.False (wake.anitor.GetBool ("Awake"));
		MoveTo (player, 10, 0);
		Assert.True (wake.anitor.GetBool ("Awake"));
		MoveTo (player, 20, 0);
		Assert.True (ob.anitor.GetBool ("Awake") && !ob.anitor.GetBool ("End"));
		MoveTo (player, 30, 0);
		Assert.True (ob.anitor.GetBool ("End") && door.anitor.GetBool ("Open"));
		MoveTo (player, 0, 0);
		Assert.False (door.anitor.GetBool ("Open"));
	}

	[Fact]
	public void TrackMovesLeftAndJumpsBackToItsStart () {
		GameObject track = Make ("Track");
		track.AddComponent<MoveOb> ()._Movespeed = 5;
		ReturnTr loop = track.AddComponent<ReturnTr> ();
		loop._StartPos = Make ("TrackStart", 10, 0).transform;
		// The track starts at x 0, already left of the return point of 9, and moves left at speed
		// 5.
		loop._ReturndePos = 9;
		Frames (5);
		// 9.5 after 5 frames means the track was put back to the start at 10 and then moved left.
		// 7 more frames take it past 9 again, and it jumps back above 9.5.
		Assert.Equal (9.5f, track.transform.position.x, 3);
		Frames (7);
		Assert.True (track.transform.position.x > 9.5f);
	}

	[Fact]
	public void EachClientStartAddsAToTheSavedCounter () {
		// Both counter tests store the same starting value in S before any Client starts.
		PlayerPrefs.SetString ("S", "");
		Make<Client> ();
		Frames ();
		Make<Client> ();
		Frames ();
		// Two Client starts give 10, so each start adds 5.
		Assert.Equal (10, EncryptedPlayerPrefs.GetInt ("S"));
	}

	[Fact]
	public void ACounterChangedByHandReadsAsTheDefault () {
		PlayerPrefs.SetString ("S", "");
		Make<Client> ();
		Frames ();
		// Changing the first character of the stored string makes GetInt return its default of 0.
		PlayerPrefs.SetString ("S", "9" + PlayerPrefs.GetString ("S", "").Substring (1));
		Assert.Equal (0, EncryptedPlayerPrefs.GetInt ("S"));
		// A plain SetInt under the same key also reads back as 0 through EncryptedPlayerPrefs.
		PlayerPrefs.SetInt ("S", 5);
		Assert.Equal (0, EncryptedPlayerPrefs.GetInt ("S"));
	}
}
