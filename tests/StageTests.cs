/*
 * Checks stage progress, level loading, distance and score text, and UI panel toggles. Each
 * component is built with the Scene helpers, and the tests read back PlayerPrefs,
 * Application.loadedLevelName and active states. Goal and StageButton build a StageSC goal and a
 * StageUIL button, each keyed by a NeedA value, and the first test links them through the shared
 * StageSC preference. The other tests call handlers and assert either at once or after one frame,
 * when the component acts in its update.
 */
using UnityEngine;
using UnityEngine.UI;
using Xunit;

/// <summary>Stages, scene navigation, distance and scores, and UI panels.</summary>
public class StageTests : Scene {

	/// <summary>
	/// Builds a trigger box at x with a StageSC on it. The box has no Rigidbody2D, so its contacts
	/// come from the player body.
	/// </summary>
	StageSC Goal (float x, int needA) {
		StageSC goal = Box ("Goal", x, 0, trigger: true).AddComponent<StageSC> ();
		goal.NeedA = needA;
		goal.ClearUI = Make ("ClearUI");
		return goal;
	}

	/// <summary>
	/// Builds a StageUIL with the UI it shows, the progress NeedA it waits for, and the scene name
	/// OnBtt loads.
	/// </summary>
	StageUIL StageButton (int needA, string scene) {
		StageUIL button = Make<StageUIL> ("StageButton");
		button.UI = Make ("StageUI");
		button.NeedA = needA;
		button.SceanName = scene;
		return button;
	}

	[Fact]
	public void TheFurthestStagesGoalRaisesProgressAndStageButtonsFollowIt () {
		// Progress starts at 2, so the goal with NeedA 2 is the furthest stage reached and the
		// goal with NeedA 1 is an earlier one.
		PlayerPrefs.SetInt ("StageSC", 2);
		StageSC furthest = Goal (0, 2), earlier = Goal (10, 1);
		// The player starts at x 20, away from both goals, so the first frame clears nothing.
		Rigidbody2D player = Body ("Player", 20, 0, "Player");
		player.gravityScale = 0;
		Frames ();
		Assert.False (furthest.ClearUI.activeSelf || earlier.ClearUI.activeSelf);
		// Clearing the earlier goal shows its ClearUI but leaves progress at 2.
		MoveTo (player, 10, 0);
		Assert.True (earlier.ClearUI.activeSelf);
		Assert.Equal (2, PlayerPrefs.GetInt ("StageSC", 0));
		// Clearing the goal whose NeedA equals the progress raises the progress from 2 to 3.
		MoveTo (player, 0, 0);
		Assert.True (furthest.ClearUI.activeSelf);
		Assert.Equal (3, PlayerPrefs.GetInt ("StageSC", 0));

		// With progress at 3, the button with NeedA 3 shows its UI and the button with NeedA 4
		// stays hidden.
		StageUIL open = StageButton (3, "Stage4"), shut = StageButton (4, "Stage5");
		Frames ();
		Assert.True (open.UI.activeSelf);
		Assert.False (shut.UI.activeSelf);
		open.OnBtt ();
		Assert.Equal ("Stage4", Application.loadedLevelName);
	}

	[Fact]
	public void ButtonsLoadTheirLevelOrReloadTheCurrentOne () {
		// Each button handler loads a level, and loadedLevelName shows it straight after the call,
		// without a frame.
		LoadScean shop = Make<LoadScean> ();
		shop._SecenName = "Shop";
		shop.OnBtt ();
		Assert.Equal ("Shop", Application.loadedLevelName);
		SceanLd stage = Make<SceanLd> ();
		stage.LevelName = "Stage1";
		stage.OnBtt ();
		Assert.Equal ("Stage1", Application.loadedLevelName);
		Make<SceanLoad> ().OnStart ();
		Assert.Equal ("StartMode", Application.loadedLevelName);
		UI_trigger_Run run = Make<UI_trigger_Run> ();
		run._SecenName = "Run";
		run.OnStart ();
		Assert.Equal ("Run", Application.loadedLevelName);
		Make<tutorial> ().OnToto ();
		Assert.Equal ("tutorial", Application.loadedLevelName);

		BackUI back = Make<BackUI> ();
		back.backUI = Make ("Pause");
		// OnBack hides the pause panel and OnStop shows it again.
		back.OnBack ();
		Assert.False (back.backUI.activeSelf);
		back.OnStop ();
		Assert.True (back.backUI.activeSelf);
		back.OnMenu ();
		Assert.Equal ("Menu", Application.loadedLevelName);
		// Restart and OnRestart reload the current level, so after OnMenu has loaded Menu the name
		// stays Menu.
		back.Restart ();
		stage.OnRestart ();
		Assert.Equal ("Menu", Application.loadedLevelName);
	}

	[Fact]
	public void DistanceShowsMetersTheRunsBestAndASavedScoreThatOnlyRises () {
		// Both values are saved before the components start, so their first frame reads them.
		PlayerPrefs.SetFloat ("Score", 10);
		PlayerPrefs.SetInt ("MM", 1200);
		Distance d = Make<Distance> ();
		d.A = Make ("Start").transform;
		// The runner is 12.6 from the start at 0 and shows as 13M, rounded. Since 12.6 beats the
		// saved 10, it becomes the saved Score.
		d.B = Make ("Runner", 12.6f, 0).transform;
		d.Miter = Make<Text> ();
		d.OverMiter = Make<Text> ();
		StringSC best = Make<StringSC> ();
		best.text = Make<Text> ();
		best.Name = "Score";
		String coins = Make<String> ();
		coins.text = Make<Text> ();
		Frames ();
		Assert.Equal ("13M", d.Miter.text);
		Assert.Equal ("13M", d.OverMiter.text);
		Assert.Equal (12.6f, PlayerPrefs.GetFloat ("Score", 0));
		Assert.Equal ("1200", coins.text.text);
		// Back at 5, Miter shows 5M while OverMiter keeps the run's best of 13M, and StringSC
		// shows the saved 12.6 as Best :13M.
		MoveTo (d.B, 5, 0);
		Assert.Equal ("5M", d.Miter.text);
		Assert.Equal ("13M", d.OverMiter.text);
		Assert.Equal ("Best :13M", best.text.text);
		// A higher saved Score of 20 is not lowered by the current 5 on the next frame.
		PlayerPrefs.SetFloat ("Score", 20);
		Frames ();
		Assert.Equal (20, PlayerPrefs.GetFloat ("Score", 0));
	}

	[Fact]
	public void PanelsShowAndHideInPairsAndTheTutorialSteps () {
		// UiOnOff and UIOnOff are separate components whose names differ only in letter case.
		UiOnOff panel = Make<UiOnOff> ();
		panel.UI = Make ("Panel");
		UIOnOff hud = Make<UIOnOff> ();
		hud.UI = Make ("Hud");
		hud.UpUIBtt = Make ("Up");
		hud.holdUIBtt = Make ("Hold");
		MenuPlay menu = Make<MenuPlay> ();
		menu.Btt_Play = Make ("Play");
		menu.Btt_XXX = Make ("Close");
		menu.Btt_Event = Make ("Event");
		menu._anitor = Make<Animator> ();
		menu._InstGold = Make ("Gold");
		tutoUI tuto = Make<tutoUI> ();
		tuto.tutoA = Make ("A");
		tuto.tutoB = Make ("B");
		tuto.tutoC = Make ("C");
		tuto.tutoD = Make ("D");
		tuto.TutoAll = Make ("All");
		Frames ();
		Assert.False (panel.UI.activeSelf || hud.UpUIBtt.activeSelf || menu.Btt_Event.activeSelf || menu.Btt_XXX.activeSelf || menu._InstGold.activeSelf);
		panel.OnBttTriggerDown ();
		Assert.True (panel.UI.activeSelf);
		panel.OnBttXXX ();
		Assert.False (panel.UI.activeSelf);
		// HoldBtt hides UI and shows UpUIBtt in place of holdUIBtt, and UpBtt swaps them back.
		hud.HoldBtt ();
		Assert.True (!hud.UI.activeSelf && hud.UpUIBtt.activeSelf && !hud.holdUIBtt.activeSelf);
		hud.UpBtt ();
		Assert.True (hud.UI.activeSelf && !hud.UpUIBtt.activeSelf && hud.holdUIBtt.activeSelf);
		// OnPaly and OnXXX set opposite states, with End false while playing and true once closed.
		menu.OnPaly ();
		Assert.True (menu.Btt_Event.activeSelf && menu.Btt_XXX.activeSelf && menu._InstGold.activeSelf && !menu.Btt_Play.activeSelf && !menu._anitor.GetBool ("End"));
		menu.OnXXX ();
		Assert.True (!menu.Btt_Event.activeSelf && !menu.Btt_XXX.activeSelf && !menu._InstGold.activeSelf && menu.Btt_Play.activeSelf && menu._anitor.GetBool ("End"));

		// Each tutorial call hides the current step and shows the next one: A to B, B to C, then C
		// to D. OnCancel hides D and the whole tutorial.
		tuto.Next ();
		Assert.True (!tuto.tutoA.activeSelf && tuto.tutoB.activeSelf);
		tuto.OnBox ();
		Assert.True (!tuto.tutoB.activeSelf && tuto.tutoC.activeSelf);
		tuto.OnTouch ();
		Assert.True (!tuto.tutoC.activeSelf && tuto.tutoD.activeSelf);
		tuto.OnCancel ();
		Assert.False (tuto.tutoD.activeSelf || tuto.TutoAll.activeSelf);
	}

	[Fact]
	public void IndicatorsFollowTheViewTheNetworkAndPickups () {
		MainCamera ();
		GUIonoff marker = Make<GUIonoff> ();
		marker.gameObject.AddComponent<SpriteRenderer> ();
		marker.a = Make ("Marker");
		Network net = Make<Network> ();
		net.AddUI_Wifi = Make ("Wifi");
		net.AddUI_Lte = Make ("Lte");
		net.NotConnect = Make ("NotConnect");
		// Gravity 0 keeps the player at x 20 until MoveTo places it on the TellItem trigger at x
		// 30.
		Rigidbody2D player = Body ("Player", 20, 0, "Player");
		player.gravityScale = 0;
		ItemMg items = player.gameObject.AddComponent<ItemMg> ();
		items.Tell = Make ("TellButton");
		Box ("TellItem", 30, 0, "Tell", true);
		Frames ();
		Assert.False (marker.a.activeSelf);
		// The expected Wifi and NotConnect states follow the device's real reachability, so the
		// asserts hold with or without a local network. Lte is expected hidden either way.
		bool up = Application.internetReachability == NetworkReachability.ReachableViaLocalAreaNetwork;
		Assert.Equal (up, net.AddUI_Wifi.activeSelf);
		Assert.Equal (!up, net.NotConnect.activeSelf);
		Assert.False (net.AddUI_Lte.activeSelf || items.Tell.activeSelf);
		MoveTo (marker, 20, 0);
		Assert.True (marker.a.activeSelf);
		MoveTo (player, 30, 0);
		Assert.True (items.Tell.activeSelf);
	}
}
