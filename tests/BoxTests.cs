using UnityEngine;
using UnityEngine.UI;
using Xunit;

/// <summary>The shop, box placement, and boxes and switches.</summary>
public class BoxTests : Scene {

	[Fact]
	public void ShopOpensPanelsSellsBoxesForCoinsAndPaysForAFinishedAd () {
		Sound ();
		Shop shop = Make<Shop> ("Shop");
		shop._BtnUnityAds = Make<Button> ("AdsButton");
		shop._BtnUnityAds.interactable = false;
		shop.ShopUI = Make ("ShopUI");
		shop.StageUI = Make ("StageUI");
		shop.AdsBtt = Make ("AdsBtt");
		Frames ();
		Assert.True (shop._BtnUnityAds.interactable);
		Assert.False (shop.ShopUI.activeSelf || shop.StageUI.activeSelf);
		shop.Onbtt ();
		shop.OnStage ();
		Assert.True (shop.ShopUI.activeSelf && shop.StageUI.activeSelf);
		shop.OnXXX ();
		shop.OnX ();
		Assert.False (shop.ShopUI.activeSelf || shop.StageUI.activeSelf);

		PlayerPrefs.SetInt ("MM", 3000);
		PlayerPrefs.SetInt ("1Box", 1);
		PlayerPrefs.SetInt ("2Box", 0);
		// A 1Box costs 2000 coins and adds 10, so 3000 and 1 become 1000 and 11. The 2Box after it
		// takes the last 1000 and adds 15 to 0.
		shop.On1Box ();
		Assert.Equal (1000, PlayerPrefs.GetInt ("MM", 0));
		Assert.Equal (11, PlayerPrefs.GetInt ("1Box", 0));
		shop.On2Box ();
		Assert.Equal (0, PlayerPrefs.GetInt ("MM", 0));
		Assert.Equal (15, PlayerPrefs.GetInt ("2Box", 0));
		// The stub's Show reports Finished at once, so the payment lands within this call and 0
		// coins become 7777.
		shop.OnBtnUnityAds ();
		Assert.Equal (7777, PlayerPrefs.GetInt ("MM", 0));
	}

	[Fact]
	public void BelowThePriceNothingIsSold () {
		Sound ();
		Shop shop = Make<Shop> ("Shop");
		// Each balance is one coin short of its price: 1999 against 2000 for a 1Box, and 999
		// against 1000 for a 2Box.
		PlayerPrefs.SetInt ("MM", 1999);
		PlayerPrefs.SetInt ("1Box", 3);
		PlayerPrefs.SetInt ("2Box", 4);
		shop.On1Box ();
		Assert.Equal (1999, PlayerPrefs.GetInt ("MM", 0));
		Assert.Equal (3, PlayerPrefs.GetInt ("1Box", 0));
		PlayerPrefs.SetInt ("MM", 999);
		shop.On2Box ();
		Assert.Equal (999, PlayerPrefs.GetInt ("MM", 0));
		Assert.Equal (4, PlayerPrefs.GetInt ("2Box", 0));
	}

	LoadOb Placer () {
		Sound ();
		MainCamera ();
		LoadOb load = Make<LoadOb> ("Placer");
		load.obja = Make ("Box1", 50, 50, "Box1");
		load.obj = Make ("Box", 60, 50, "Box");
		load.BttOn = Make ("BttOn");
		load.BttOut = Make ("BttOut");
		load.BttOna = Make ("BttOna");
		load.BttOuta = Make ("BttOuta");
		load.delBox = Make ("DelBox");
		return load;
	}

	[Fact]
	public void BoxModesPlaceTheirBoxAtTheTouchAndSpendOne () {
		LoadOb load = Placer ();
		LoadObUI ui = Make<LoadObUI> ("ModeUI");
		ui.BttOn = Make ("ModeOn");
		ui.BttOut = Make ("ModeOut");
		ui.Script = load.gameObject;
		PlayerPrefs.SetInt ("1Box", 2);
		PlayerPrefs.SetInt ("2Box", 0);
		Make<LoginBox> ("Login");
		stringBox count = Make<stringBox> ("Count");
		count.text = count.gameObject.AddComponent<Text> ();
		count.Name = "2Box";
		Frames ();
		// With 2Box at 0, the count label reads 15 after these frames. The next test shows a count
		// of 3 left unchanged.
		Assert.Equal ("15", count.text.text);
		Assert.False (load.gameObject.activeSelf);
		ui.OnBtt ();
		Assert.True (ui.BttOut.activeSelf && !ui.BttOn.activeSelf && load.gameObject.activeSelf);

		load.OnBtta ();
		Assert.True (load.BttOuta.activeSelf && !load.BttOna.activeSelf);
		Engine.Touch (new Vector2 (540, 1440));
		Frames ();
		GameObject[] placed = GameObject.FindGameObjectsWithTag ("Box1");
		Assert.Equal (2, placed.Length);
		// The Box1 made by Placer comes first in the scene list, so the placed copy, added later,
		// is index 1.
		Assert.Equal (new Vector3 (0, 2.5f, 0), placed [1].transform.position);
		Assert.Equal (1, PlayerPrefs.GetInt ("1Box", 0));

		load.OutBtta ();
		load.OnBttB ();
		Assert.True (load.BttOut.activeSelf && !load.BttOn.activeSelf);
		// The top-right corner is viewport 1, 1, which lands exactly on the camera's half-extents
		// of 2.8125 and 5.
		Engine.Touch (new Vector2 (1080, 1920));
		Frames ();
		placed = GameObject.FindGameObjectsWithTag ("Box");
		Assert.Equal (new Vector3 (2.8125f, 5, 0), placed [1].transform.position);
		// Placing a Box spends one 2Box, and the label follows it from 15 to 14.
		Assert.Equal ("14", count.text.text);
		ui.OutBtt ();
		Assert.True (!ui.BttOut.activeSelf && ui.BttOn.activeSelf && !load.gameObject.activeSelf);
	}

	[Fact]
	public void NothingIsPlacedBelowTheLineOrWithNoBoxesLeftAndLoginBoxKeepsACount () {
		LoadOb load = Placer ();
		PlayerPrefs.SetInt ("1Box", 1);
		PlayerPrefs.SetInt ("2Box", 3);
		Make<LoginBox> ("Login");
		Frames ();
		Assert.Equal (3, PlayerPrefs.GetInt ("2Box", 0));
		load.OnBtta ();
		// Screen y 480 is a quarter of 1920, which is 2.5 below the camera's centre. The touch at
		// 479 falls just under that line and places nothing.
		Engine.Touch (new Vector2 (540, 479));
		Frames ();
		Assert.Single (GameObject.FindGameObjectsWithTag ("Box1"));
		Engine.Touch (new Vector2 (540, 480));
		Frames ();
		Assert.Equal (2, GameObject.FindGameObjectsWithTag ("Box1").Length);
		// The only Box1 was spent at 480, so this touch above the line places nothing.
		Engine.Touch (new Vector2 (540, 1000));
		Frames ();
		Assert.Equal (2, GameObject.FindGameObjectsWithTag ("Box1").Length);
		Assert.Equal (0, PlayerPrefs.GetInt ("1Box", 0));
	}

	[Fact]
	public void BoxesAndSwitchesReactToWhatEntersThem () {
		Box ("Del", 0, 0, trigger: true).AddComponent<Del> ();
		DelBox delBox = Box ("DelBox", 10, 0, trigger: true).AddComponent<DelBox> ();
		Rigidbody2D box1 = Body ("Box1", 0, 0, "Box1"), box = Body ("Box", 0, 0, "Box"), player = Body ("Player", 25, 0, "Player");
		// With no gravity and no ground here, these two bodies do not fall between frames.
		box.gravityScale = player.gravityScale = 0;
		Frames ();
		// A component converts to false once its object is destroyed. Del removed the Box1 lying
		// on it but kept the Box.
		Assert.False (box1);
		Assert.True (box);
		MoveTo (box, 10, 0);
		// Reaching DelBox destroys the Box and deactivates the DelBox object.
		Assert.False (box);
		Assert.False (delBox.gameObject.activeSelf);

		CanDown down = Box ("CanDown", 20, 0, trigger: true).AddComponent<CanDown> ();
		down.aa = Make ("Platform");
		Frames ();
		down.OnDW ();
		Assert.True (down.aa.activeSelf);
		MoveTo (player, 20, 0);
		down.OnDW ();
		Assert.False (down.aa.activeSelf);
		MoveTo (player, 25, 0);
		Assert.True (down.aa.activeSelf);

		SWitchA button = Box ("Switch", 30, 0, trigger: true).AddComponent<SWitchA> ();
		button.aintor = button.gameObject.AddComponent<Animator> ();
		button.A = Make ("Closed");
		button.ChA = Make ("Open");
		MoveTo (player, 30, 0);
		Assert.True (button.aintor.GetBool ("On") && !button.A.activeSelf && button.ChA.activeSelf);
		box = Body ("Box", 30, 0, "Box");
		box.gravityScale = 0;
		MoveTo (player, 35, 0);
		// The switch stays on after the player leaves, because the box still overlaps it. Only the
		// box leaving turns it off.
		Assert.True (button.aintor.GetBool ("On") && !button.A.activeSelf);
		MoveTo (box, 35, 0);
		Assert.True (!button.aintor.GetBool ("On") && button.A.activeSelf && !button.ChA.activeSelf);

		JumpArea area = Box ("JumpArea", 40, 0, trigger: true).AddComponent<JumpArea> ();
		area.GroundCollider2D = Make ("Floor");
		MoveTo (player, 40, 0);
		Assert.False (area.GroundCollider2D.activeSelf);
		MoveTo (player, 45, 0);
		Assert.True (area.GroundCollider2D.activeSelf);

		Obgravity gravity = player.gameObject.AddComponent<Obgravity> ();
		gravity._rigid = player;
		gravity.Ugravity (2);
		// Ugravity gives the negated amount and Dgravity gives the amount itself.
		Assert.Equal (-2, player.gravityScale);
		gravity.Dgravity (3);
		Assert.Equal (3, player.gravityScale);
	}
}
