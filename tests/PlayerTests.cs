/*
 * Drives PlayerController, Player, PlayerMovement, PlayerHp and Enemy through built scenes and
 * checks what they show after frames are stepped. Each test builds objects with the Scene helpers
 * and wires component fields by hand, as a scene file would. It then switches between calling
 * button handlers or moving bodies and calling Frames, so the components' updates and contacts
 * run. Runner and Flyer are shared builders that give a runner or a gravity-flip player the ground
 * check, layers and UI objects the asserts read back. PlayerPrefs carries the coin total between a
 * test's steps, so each test sets the total before it reads it.
 */
using UnityEngine;
using UnityEngine.UI;
using Xunit;

/// <summary>The three players, health and the enemy.</summary>
public class PlayerTests : Scene {

	/// <summary>
	/// Builds a runner at x. groundCheck and CanDownPosition both take the body's own transform, so
	/// the ground check is centred on the body.
	/// </summary>
	PlayerController Runner (float x) {
		Rigidbody2D body = Body ("Player", x, 0, "Player");
		PlayerController p = body.gameObject.AddComponent<PlayerController> ();
		p.cc = body.gameObject.GetComponent<Collider2D> ();
		p.rb2D = body;
		p.anitor = body.gameObject.AddComponent<Animator> ();
		p.groundCheck = p.CanDownPosition = body.transform;
		// The body is at y 0 and a Ground box at y -1 is 1 high, so the box top is at -0.5 and a
		// 0.6 radius reaches it with 0.1 to spare.
		p.groundCheckRadius = 0.6f;
		p.groundLayers = Mask ("Ground");
		p.CanDwonGrounded = Mask ("CanDwonGrounded");
		// _DieUI is made inactive here, so the death asserts can see the component switch it on.
		p._DieUI = Make ("DieUI");
		p._DieUI.SetActive (false);
		return p;
	}

	[Fact]
	public void RunnerPicksUpCoinsJumpsTwiceAndDiesInTheDelZone () {
		Sound ();
		Ground (0, -1, 200);
		PlayerController p = Runner (0);
		p._Movespeed = 5;
		// The two coins carry different tags: the asserts expect the MM coin to be destroyed and
		// the M coin only to be deactivated.
		GameObject mm = Box ("Coin", 3, 0, "MM", true), m = Box ("Coin", 4, 0, "M", true);
		Box ("End", 20, 0, "Del", true);
		// Together the two coins take the saved total from 400 to 800.
		PlayerPrefs.SetInt ("MM", 400);
		Frames (50);
		Assert.True (p.transform.position.x > 4.5f);
		// Unity's bool conversion is false for a destroyed object, so this asserts that mm was
		// destroyed and not just hidden.
		Assert.False (mm);
		Assert.True (m && !m.activeSelf);
		Assert.Equal (800, PlayerPrefs.GetInt ("MM", 0));

		// The first jump from the ground must give an upward speed above 5.
		p.JumpBtt ();
		Frames ();
		Assert.True (p.rb2D.velocity.y > 5);
		Frames (10);
		float v = p.rb2D.velocity.y;
		// A second press in the air must raise the vertical speed again, which makes it the double
		// jump.
		p.JumpBtt ();
		Frames ();
		Assert.True (p.rb2D.velocity.y > v);
		v = p.rb2D.velocity.y;
		// A third press finds no jump left, so the speed keeps falling and jumpCount stays at 2.
		p.JumpBtt ();
		Frames ();
		Assert.True (p.rb2D.velocity.y < v);
		Frames (100);
		Assert.Equal (2, p.jumpCount);

		// At _Movespeed 5 the runner keeps going right until it enters the Del-tagged trigger at x
		// 20. That deactivates the runner and shows _DieUI.
		Frames (100);
		Assert.False (p.gameObject.activeSelf);
		Assert.True (p._DieUI.activeSelf);
	}

	[Fact]
	public void DownDropsThroughACanDownPlatformOnly () {
		Ground (0, -1, 10);
		// Only the second ground is on the CanDwonGrounded layer, so only the runner at x 50
		// stands on a platform it may drop through.
		Ground (50, -1, 10, "CanDwonGrounded");
		PlayerController solid = Runner (0), drop = Runner (50);
		// One frame runs first so that both runners are grounded before Down is called.
		Frames ();
		solid.Down ();
		drop.Down ();
		// Down turns the collider into a trigger only over the drop-through layer. The solid
		// runner's collider is left as it was.
		Assert.False (solid.cc.isTrigger);
		Assert.True (drop.cc.isTrigger);
		// After 10 frames the collider must be solid again, and by then the runner has already
		// passed below the platform.
		Frames (10);
		Assert.False (drop.cc.isTrigger);
		Frames (40);
		// The solid runner stays at exactly its start height of 0, while the dropped runner falls
		// below y -2.
		Assert.Equal (0, solid.transform.position.y);
		Assert.True (drop.transform.position.y < -2);
	}

	[Fact]
	public void ButtonPlayerMovesJumpsOnTheGroundPicksUpCoinsAndSwitchesMenus () {
		Sound ();
		Ground (0, -1, 100);
		// The body starts at y 2, above the ground, so the first jump press happens in the air.
		Rigidbody2D body = Body ("Player", 0, 2, "Player");
		Player p = body.gameObject.AddComponent<Player> ();
		p.player = body.transform;
		p.rigid2d = body;
		p.anitor = body.gameObject.AddComponent<Animator> ();
		p.UIanitor = Make<Animator> ("MenuAnimator");
		p.DelUI = Make ("DelUI");
		p.MenuPlay = Make ("MenuPlay");
		p.XXX = Make ("XXX");
		p.MainMenu = Make ("MainMenu");
		p.groundCheck = body.transform;
		p.groundCheckRadius = 0.6f;
		p.groundLayers = Mask ("Ground");
		p.Movess = 0.1f;
		Frames ();
		Assert.False (p.DelUI.activeSelf || p.XXX.activeSelf);
		// In the air the press must not jump: the body is still falling, so its vertical speed
		// stays below 0.
		p.OnJumpBtt ();
		Frames ();
		Assert.True (body.velocity.y < 0);
		// UpJbtt releases the button, and 50 frames let the body land before the second press,
		// which does jump.
		p.UpJbtt ();
		Frames (50);
		p.OnJumpBtt ();
		Frames ();
		Assert.True (body.velocity.y > 1);
		Frames (50);

		// OnR moves the player right and turns it so its local right axis points along world +x.
		p.OnR ();
		Frames (10);
		Assert.True (body.transform.position.x > 0.9f && (p.player.rotation * new Vector3 (1, 0, 0)).x > 0.9f);
		p.UpBtt ();
		float x = body.transform.position.x;
		Frames (5);
		// After UpBtt the position must hold still for 5 frames.
		Assert.Equal (x, body.transform.position.x);
		p.OnL ();
		Frames (10);
		// OnL must move the player more than 0.5 left of x and turn its right axis toward world
		// -x.
		Assert.True (body.transform.position.x < x - 0.5f && (p.player.rotation * new Vector3 (1, 0, 0)).x < -0.9f);
		p.UpBttL ();

		// The total is reset to 0, so one M coin placed on the body shows its worth as 200.
		PlayerPrefs.SetInt ("MM", 0);
		GameObject coin = Box ("Coin", body.transform.position.x, body.transform.position.y, "M", true);
		Frames ();
		Assert.False (coin);
		Assert.Equal (200, PlayerPrefs.GetInt ("MM", 0));

		// OnPlay and OnXXX set opposite menu states: first XXX and MenuPlay on, MainMenu off and
		// End false, then the reverse.
		p.OnPlay ();
		Assert.True (p.XXX.activeSelf && p.MenuPlay.activeSelf && !p.MainMenu.activeSelf && !p.UIanitor.GetBool ("End"));
		p.OnXXX ();
		Assert.True (!p.XXX.activeSelf && !p.MenuPlay.activeSelf && p.MainMenu.activeSelf && p.UIanitor.GetBool ("End"));

		// A Del trigger placed on the body kills the player on the next frame.
		Box ("End", body.transform.position.x, body.transform.position.y, "Del", true);
		Frames ();
		Assert.False (p.gameObject.activeSelf);
		Assert.True (p.DelUI.activeSelf);
	}

	/// <summary>
	/// Builds a PlayerMovement with every UI object it drives. These are all created active, and
	/// the first frame is expected to switch Strbot and Bostload off.
	/// </summary>
	PlayerMovement Flyer () {
		Rigidbody2D body = Body ("Player", 0, 0, "Player");
		body.gameObject.AddComponent<SpriteRenderer> ();
		PlayerMovement p = body.gameObject.AddComponent<PlayerMovement> ();
		p.BotGg = Make<Image> ("FuelBar");
		p.Strbot = Make<SpriteRenderer> ("Flame");
		p.BootBtt = Make ("BootBtt");
		p.ReLoad = Make ("ReLoad");
		p.ReReLoad = Make ("ReReLoad");
		p.Bostload = Make ("Bostload");
		p.tr = body.transform;
		p.ator = body.gameObject.AddComponent<Animator> ();
		p._rigidbody2d = body;
		p.groundCheck = body.transform;
		p.groundCheckRadius = 0.6f;
		p.groundLayers = Mask ("Ground");
		p.Stime = 0.1f;
		return p;
	}

	[Fact]
	public void GravityFlipPlayerRunsJumpsPicksUpTheJetpackFlipsAndLeavesTheView () {
		MainCamera ();
		Ground (0, -1, 100);
		// The second ground at y 2 is the ceiling the player lands on once gravity is flipped.
		Ground (0, 2, 100);
		PlayerMovement p = Flyer ();
		Rigidbody2D body = p._rigidbody2d;
		Frames ();
		Assert.False (p.Strbot.enabled || p.Bostload.activeSelf);
		p.OnRBtt ();
		Frames (5);
		Assert.True (body.velocity.x > 0 && p.ator.GetBool ("Run"));
		p.UpRBtt ();
		p.OnLBtt ();
		float v = body.velocity.x;
		Frames (5);
		// OnLBtt must lower the x velocity and set RunL. Releasing both buttons then clears both
		// Run bools.
		Assert.True (body.velocity.x < v && p.ator.GetBool ("RunL"));
		p.UpLBtt ();
		Frames ();
		Assert.False (p.ator.GetBool ("Run") || p.ator.GetBool ("RunL"));
		p.JumpBtt ();
		Frames ();
		Assert.True (body.velocity.y > 5);

		// A Jetpack trigger on the body shows BootBtt and Bostload and enables Strbot.
		Box ("Jetpack", body.transform.position.x, body.transform.position.y, "BootBtt", true);
		Frames ();
		Assert.True (p.BootBtt.activeSelf && p.Bostload.activeSelf && p.Strbot.enabled);

		// OnReLoad must set gravityScale to -1, hide its own button and turn the player toward
		// world -x.
		p.OnReLoad ();
		Frames ();
		Assert.True (p.k == -1 && body.gravityScale == -1 && !p.ReLoad.activeSelf);
		Assert.True ((p.tr.rotation * new Vector3 (1, 0, 0)).x < -0.9f);
		// After 150 frames the ReReLoad button appears, and pressing it puts gravityScale back to
		// 1.
		Frames (150);
		Assert.True (p.ReReLoad.activeSelf);
		p.OnReReLoad ();
		Assert.True (p.k == 1 && body.gravityScale == 1);

		// The camera is at the origin. Moving the body to x 20 puts it out of view, and the player
		// must then be deactivated.
		MoveTo (body, 20, 0);
		Assert.False (p.gameObject.activeSelf);
	}

	[Fact]
	public void FlipsAlternateAndJetpackFuelDropsOnlyInFlightUntilItRunsOut () {
		MainCamera ();
		Ground (0, -1, 100);
		PlayerMovement p = Flyer ();
		// Bootg 50 reads as a fillAmount of 0.5, so the bar takes 100 as full.
		p.Bootg = 50;
		Frames ();
		// Three flips in one frame leave the expected -1, with neither button showing straight
		// afterward.
		p.OnReLoad ();
		p.OnReReLoad ();
		p.OnReLoad ();
		Assert.Equal (-1, p.k);
		Assert.False (p.ReLoad.activeSelf || p.ReReLoad.activeSelf);

		// While the jetpack is off, 10 frames leave the fuel at 50.
		Frames (10);
		Assert.Equal (50, p.Bootg);
		Assert.Equal (0.5f, p.BotGg.fillAmount);
		// OnBoot burns 1 to 3 units over 10 frames. OutBoot stops the burn, so the amount left
		// holds.
		p.OnBoot ();
		Frames (10);
		Assert.InRange (p.Bootg, 47, 49);
		p.OutBoot ();
		int left = p.Bootg;
		Frames (10);
		Assert.Equal (left, p.Bootg);
		// Burning from 0 drives the fuel below 0 and turns off BootBtt, Bostload and Strbot.
		p.Bootg = 0;
		p.OnBoot ();
		Frames (20);
		Assert.True (p.Bootg < 0);
		Assert.False (p.BootBtt.activeSelf || p.Bostload.activeSelf || p.Strbot.enabled);
	}

	[Fact]
	public void HealthCountsSavePointsAndRestartsAtTheMatchingSpawnOnlyAfterADeath () {
		Rigidbody2D body = Body ("Player", 0, 0, "Player");
		// Gravity 0 keeps the body where MoveTo places it, so contacts come only from placement.
		body.gravityScale = 0;
		PlayerHp hp = body.gameObject.AddComponent<PlayerHp> ();
		hp.Maxhp = 3;
		hp.gameoverUI = Make ("GameOver");
		hp.PlayerPos = body.transform;
		hp.tr = Make ("Spawn", -10, 0).transform;
		hp.tr1 = Make ("Spawn1", -20, 0).transform;
		Box ("Save", 10, 0, "SavePoint", true);
		Box ("Spikes", 20, 0, "Enemy", true);
		Frames ();
		Assert.False (hp.gameoverUI.activeSelf);
		Assert.Equal (3, hp.Curhp);
		// OnRestart before any death leaves the body where it is, at x 0.
		hp.OnRestart ();
		Assert.Equal (0, body.transform.position.x);

		// Entering the SavePoint trigger once makes SavePoint 1.
		MoveTo (body, 10, 0);
		Assert.Equal (1, hp.SavePoint);
		MoveTo (body, 20, 0);
		Assert.True (hp.gameoverUI.activeSelf);
		// With Curhp zeroed, the restart puts the body at tr1 (-20) and not at tr (-10), hides
		// gameoverUI and refills Curhp to Maxhp 3.
		hp.Curhp = 0;
		hp.OnRestart ();
		Assert.Equal (-20, body.transform.position.x);
		Assert.False (hp.gameoverUI.activeSelf);
		Assert.Equal (3, hp.Curhp);

		// tr5 is added at -60 before five more rounds of leaving and entering the save point.
		hp.tr5 = Make ("Spawn5", -60, 0).transform;
		for (int i = 0; i < 5; i++) {
			MoveTo (body, 0, 0);
			MoveTo (body, 10, 0);
		}
		// Entering the Enemy trigger and then restarting sends the body to tr5 at -60.
		MoveTo (body, 20, 0);
		hp.OnRestart ();
		Assert.Equal (-60, body.transform.position.x);
		Assert.False (hp.gameoverUI.activeSelf);
	}

	[Fact]
	public void EnemyWalksRightJumpsAtGroundAheadAndAttacksThePlayer () {
		Ground (0, -1, 100);
		Rigidbody2D body = Body ("Enemy", 0, 0);
		Enemy e = body.gameObject.AddComponent<Enemy> ();
		e.rigid2d = body;
		e.anitor = body.gameObject.AddComponent<Animator> ();
		// The front point sits 1.5 to the right of the enemy, in the direction it walks.
		e.frontPosition = Make ("Front", 1.5f, 0).transform;
		Frames (5);
		Assert.True (body.velocity.x > 0);
		Assert.False (e.anitor.GetBool ("Jump"));
		// A ground box 1 wide at x 1.8 covers the front point, and on the next frame the enemy
		// must set Jump and move upward.
		GameObject wall = Ground (1.8f, 0, 1);
		Frames ();
		Assert.True (e.anitor.GetBool ("Jump") && body.velocity.y > 0);
		Object.Destroy (wall);
		// With the wall gone, a Player trigger at the enemy's position must set Attack within 2
		// frames.
		Box ("Player", body.transform.position.x, 0, "Player", true);
		Frames (2);
		Assert.True (e.anitor.GetBool ("Attack"));
	}
}
