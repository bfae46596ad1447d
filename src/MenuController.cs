/*
 * Drives the main menu scene as a small state machine of panels (menu, store, player, level and a
 * quit dialog), each tracked by a static bool so the current panel outlives a scene load. Button
 * handlers switch panels by setting those flags and toggling the matching background objects.
 * LateUpdate maps the Escape key one step back using the same flags. Ads are shown or hidden
 * around these moves unless the saved adsRemoved string is exactly "true". The class also
 * refreshes the coin label every frame and saves the player's name and age.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.Advertisements;
using AirpushSDK;

public class MenuController : MonoBehaviour {
	public Text ageTestP;
	public Text nameText;
	public Text ageText;
	public Text nameTextShow;
	public Text ageTextShow;
	public Text totalCoinsText;
	[HideInInspector]
	public GameObject dataEntryGO, quitDialog, menuBackGround, storeBackGround, playerBackGround, levelBackGround;
	/// <summary>
	/// Starts true so the first Start opens the menu panel; UIManager.Start sets it false, so a
	/// later Start skips menuButtonClick.
	/// </summary>
	public static bool menuBool = true;
	public static bool quitBool, storeBool, playerBool, levelBool;
	public static int bikeIndex;
	public static MenuController instance;
	public static bool firstTime = true;
	public static bool showFrame = false;
	public GameObject nativeFrame;
	public bool isMoreActive, isSettingsActive;
	public GameObject morePanel, settingsPanel;
	/// <summary>
	/// Set by playerNextBtnClick just before the scene changes. The next Start that sees it opens
	/// the level panel instead of the menu, then clears it.
	/// </summary>
	public static bool afterMenu=false;


	public Text playerName, playerAge;
	bool checkForAdAvailability=false;
	// Use this for initialization
	void Start () {
	

		// A missing key is seeded with "false". Every check compares against "true", so any other
		// stored value keeps ads on.
		if(!PlayerPrefs.HasKey("adsRemoved")){
			PlayerPrefs.SetString("adsRemoved","false");
		}

		isMoreActive = isSettingsActive = false;
		// Pausing and failing elsewhere set time scale or volume to 0, and both are global, so
		// they are restored before the menu is used.
		Time.timeScale=1;
		AudioListener.volume=1;
		instance = this;

		// Runs before the afterMenu block below, which then overrides the panels and flags it set.
		if(menuBool){
			menuButtonClick();
		}

		UpdateCoins ();
	
		if(!Application.isEditor && !PlayerPrefs.GetString("adsRemoved").Equals("true")){
			AdsManager.Instance.showBanner();
		}
		if(afterMenu){
			menuBool=false;
			storeBool=false;
			quitBool=false;
			playerBool=false;
			levelBool=true;
			storeBackGround.SetActive(false);
			playerBackGround.SetActive(false);
			levelBackGround.SetActive(true);
			afterMenu=false;

			// Opening straight on the level panel hides the banner that was just shown, matching
			// what continueButtonClick does.
			if(!Application.isEditor && !PlayerPrefs.GetString("adsRemoved").Equals("true")){
				AdsManager.Instance.hideBanner();
			}
		}

	}

	public void UpdateCoins(){
		// GetInt returns 0 when TotalCoins was never saved.
		totalCoinsText.text = PlayerPrefs.GetInt ("TotalCoins").ToString ();
	}

	public void menuButtonClick(){	
		menuBool = true;
		storeBool = false;
		playerBool = false;
		quitBool = false;
		levelBool = false;
		menuBackGround.SetActive (menuBool);
		storeBackGround.SetActive (storeBool);
		quitDialog.SetActive (quitBool);
		playerBackGround.SetActive (false);
		levelBackGround.SetActive (false);
	}
	public void continueButtonClick(){
		menuBool = false;
		storeBool = true;
		playerBool = false;
		quitBool = false;
		levelBool = false;
		menuBackGround.SetActive (false);
		playerBackGround.SetActive (false);
		storeBackGround.SetActive (storeBool);
		quitDialog.SetActive (quitBool);
		if(!Application.isEditor && !PlayerPrefs.GetString("adsRemoved").Equals("true")){
			AdsManager.Instance.hideBanner();
		}
	}
	public void shopNextBtnClick(){
		menuBool = false;
		storeBool = false;
		quitBool = false;
		playerBool = true;
		levelBool = false;
		storeBackGround.SetActive (false);
		levelBackGround.SetActive (false);
		playerBackGround.SetActive (true);
		// Copies the labels that okButtonClick fills, so the player panel shows what was last
		// entered.
		playerName.text = nameTextShow.text;
		playerAge.text = ageTextShow.text;
	}

	public void playerNextBtnClick(){
		afterMenu=true;
		// The static afterMenu keeps its value across the load.
		Application.LoadLevel("Splash");
	}


	public void openMoreFtn(){
		isMoreActive = true;
		morePanel.SetActive(true);
		// The large native ad opened here is hidden again in closeMoreFtn; the settings pair below
		// works the same way.
		if(!PlayerPrefs.GetString("adsRemoved").Equals("true")){
			AdsManager.Instance.showNativeAds("large");
		}
	}
	public void closeMoreFtn(){
		isMoreActive = false;
		morePanel.SetActive(false);
		if(!PlayerPrefs.GetString("adsRemoved").Equals("true")){
			AdsManager.Instance.hideLargeNativeAd();
		}
	}

	public void openSettingsFtn(){
		isSettingsActive = true;
		settingsPanel.SetActive(true);
		if(!PlayerPrefs.GetString("adsRemoved").Equals("true")){
			AdsManager.Instance.showNativeAds("large");
		}
	}
	public void closeSettingsFtn(){
		isSettingsActive = false;
		settingsPanel.SetActive(false);
		if(!PlayerPrefs.GetString("adsRemoved").Equals("true")){
			AdsManager.Instance.hideLargeNativeAd();
		}
	}

	void LateUpdate () {
		UpdateCoins ();
		// In the editor, holding D wipes every saved preference, including coins, scores and the
		// adsRemoved flag; on a device the key does nothing.
		if(Application.isEditor && Input.GetKey(KeyCode.D))
		{
			PlayerPrefs.DeleteAll();
		}
		// Escape first closes an open more or settings panel. Only when neither is open does it
		// step back through the panel flags.
		if(Input.GetKeyUp(KeyCode.Escape))
		{
			SoundCountroller.obj1.soundButtonClick();
			shopController.obj1.enoughCoins.SetActive (false);
			if (isMoreActive) {
				closeMoreFtn();
			}else if(isSettingsActive){
				closeSettingsFtn();
			}else {
				// && binds tighter than ||, so this fires in the plain menu state or whenever the
				// quit dialog is open; quitButtonClick toggles the dialog either way.
				if (menuBool && !storeBool && !playerBool && !levelBool || quitBool) {
					quitButtonClick ();
				}
				if (!menuBool && storeBool && !playerBool && !quitBool && !levelBool) {
					menuButtonClick ();
				}
				// The checks run in sequence on flags the earlier calls may have changed. Because
				// the player check comes before the level check, one press in the level state
				// stops at the player panel instead of cascading on to the store.
				if (!menuBool && !storeBool && playerBool && !quitBool && !levelBool) {
					continueButtonClick ();
				}
				if (!menuBool && !storeBool && !playerBool && !quitBool && levelBool) {
					shopNextBtnClick ();
				}
			}
		}	
	}

	public void okButtonClick () {
		firstTime = false;
		// Example: an age label of "02" matches, so nothing is saved and the entry panel stays
		// open; "25" saves both fields and closes it. firstTime is cleared either way.
		if (ageTestP.text.Equals ("0") || ageTestP.text.Equals ("00") || ageTestP.text.Equals ("1") || ageTestP.text.Equals ("01") || ageTestP.text.Equals ("02") || ageTestP.text.Equals ("2")) {

		} else {
			PlayerPrefs.SetString ("Player Name", nameText.text);
			PlayerPrefs.SetString ("Player Age", ageText.text);
			nameTextShow.text = PlayerPrefs.GetString ("Player Name");
			ageTextShow.text = PlayerPrefs.GetString ("Player Age");
			dataEntryGO.SetActive (false);
			// "Guest" only appears on the label; the saved name stays empty.
			if (PlayerPrefs.GetString ("Player Name") == string.Empty) {
				nameTextShow.text = "Guest";
			}
		}
	}

	/// <summary>
	/// Closes the entry panel without saving anything.
	/// </summary>
	public void laterButtonClick () {
		firstTime = false;
		dataEntryGO.SetActive (false);
	}

	public void moreBtnClick () {
		Application.OpenURL ("https://play.google.com/store/apps/dev?id=YOUR_DEVELOPER_ID");
	}
	public void shareButtonClick () {
		SocialNetworks.ShareURL ("VR Traffic Bike Racer:", "https://play.google.com/store/apps/details?id=com.dordaza.vr.traffic.bike.racer");
	}
	public void quitButtonClick () {
		// First call: quitBool becomes true and menuBool false, so the dialog shows and the menu
		// background hides. The next call reverses both.
		quitBool = !quitBool;
		menuBool = !quitBool;
		storeBool = false;
		playerBool = false;
		quitDialog.SetActive (quitBool);
		menuBackGround.SetActive (menuBool);
		
		if (quitBool) {
			if (!PlayerPrefs.GetString ("adsRemoved").Equals ("true")) {
				checkForAdAvailability = true;
				AdsManager.Instance.showUnityHeyzap ();
				AdsManager.Instance.showNativeAds ("large");
			}
		} else {
			if(!PlayerPrefs.GetString("adsRemoved").Equals("true")){
				AdsManager.Instance.hideLargeNativeAd();
			}
			nativeFrame.SetActive (false);
			checkForAdAvailability = false;
		}

	}
	public void yesButtonClick () {
		Application.Quit();
	}
	
	/// <summary>
	/// Only values 1 to 4 open a link; any other value does nothing.
	/// </summary>
	public void iconLink (int icon) {
		if (icon == 1) {
			Application.OpenURL ("https://play.google.com/store/apps/details?id=com.highway.escape.rush.vr");
		}
		if (icon == 2) {
			Application.OpenURL ("https://play.google.com/store/apps/details?id=com.dordaza.vr.flying.superman");
		}
		if (icon == 3) {
			Application.OpenURL ("https://play.google.com/store/apps/details?id=com.dordaza.vr.bike.racing.adventure");
		}
		if (icon == 4) {
			Application.OpenURL ("https://play.google.com/store/apps/details?id=com.dordaza.vr.flying.car.racer");
		}
	}
}
