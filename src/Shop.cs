/*
 * Runs the shop and stage panels and converts the saved "MM" currency into box counts. It also
 * shows a rewarded ad whose finished result adds currency. Awake sets up ads and the callback
 * before any button can be used, and Update refreshes whether the ad button is clickable.
 */
using UnityEngine;
using UnityEngine.Advertisements;
using UnityEngine.UI;

public class Shop : MonoBehaviour {

	public Button _BtnUnityAds;

	public GameObject ShopUI;
	public GameObject StageUI;

	public GameObject AdsBtt;

	/// <summary>
	/// One options object is reused for every ad show, and its callback is bound in Awake.
	/// </summary>
	private ShowOptions _ShowOpt = new ShowOptions();

	public int M;
	public int m;
	public int bBox;
	public int BBox;
	
	void Awake(){
		Advertisement.Initialize("YOUR_GAME_ID", false);
		_ShowOpt.resultCallback = OnAdsShowResultCallBack;

		// Sets the button state once at startup, before the first Update.
		UpdateButton ();
	}
	// Use this for initialization
	void Start () {
		ShopUI.SetActive(false);
		StageUI.SetActive(false);
	}

	public void Onbtt(){
		ShopUI.SetActive(true);
	}
	public void OnXXX(){
		ShopUI.SetActive(false);
	}
	public void OnStage(){
		StageUI.SetActive(true);
	}
	public void OnX(){
		StageUI.SetActive(false);
	}
	/// <summary>
	/// Costs 2000 "MM" for 10 of "1Box". For example, 2500 becomes 500 and the box count rises by
	/// 10. With less than 2000 nothing changes.
	/// </summary>
	public void On1Box(){
		M = PlayerPrefs.GetInt ("MM", 0);
		PlayerPrefs.Save ();
		bBox = PlayerPrefs.GetInt ("1Box", 0);
		PlayerPrefs.Save ();
		if (M > 1999) {
			m = M-2000;
			PlayerPrefs.SetInt ("MM",m);
			BBox = bBox+10;
			PlayerPrefs.SetInt ("1Box",BBox);
			SoundManager.instance.PlayMM ();
		}
	}
	/// <summary>
	/// Costs 1000 "MM" for 15 of "2Box". The check M &gt; 999 means at least 1000.
	/// </summary>
	public void On2Box(){
		M = PlayerPrefs.GetInt ("MM", 0);
		PlayerPrefs.Save ();
		bBox = PlayerPrefs.GetInt ("2Box", 0);
		PlayerPrefs.Save ();
		if (M > 999) {
			m = M-1000;
			PlayerPrefs.SetInt ("MM",m);
			BBox = bBox+15;
			PlayerPrefs.SetInt ("2Box",BBox);
			SoundManager.instance.PlayMM ();
		}
	}
	public void On3Box(){

	}
	public void On4Box(){

	}

	public void OnBtnUnityAds()
	{
		SoundManager.instance.PlayMM ();
		// The balance is read before the ad plays, and the callback adds its reward to this value.
		M = PlayerPrefs.GetInt ("MM", 0);
		PlayerPrefs.Save ();
		Advertisement.Show(null, _ShowOpt);
	}
	public void UpdateButton()
	{
		// The button can be clicked only while an ad is ready to show.
		_BtnUnityAds.interactable = Advertisement.IsReady();
	}
	
	void OnAdsShowResultCallBack(ShowResult result)
	{
		// Only a fully watched ad pays. Skipped or failed results leave "MM" unchanged.
		if (result == ShowResult.Finished) {

			// Writes M + 7777, where M is the balance read when the ad button was pressed.
			PlayerPrefs.SetInt ("MM",M+7777);

		}
	}
	
	// Update is called once per frame
	void Update () {
		// Polled every frame so the button becomes active as soon as an ad finishes loading.
		UpdateButton ();
	}
}
