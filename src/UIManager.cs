/*
 * Runs the in-race HUD, pause and failure screens. Start resets MenuController's static panel
 * flags to the store state for the next menu visit and saves the track number by scene name. Pause
 * zeroes time scale and volume, Resume restores them, and menu and Restart set time scale back to
 * 1 before loading a scene. menu, Restart and levelFail each add the round's collected coins to
 * TotalCoins. On failure the best distance per track is kept, the saved environment index is
 * advanced, and every second failure loads AdScene instead of the track.
 */
using UnityEngine;
using UnityEngine.UI;
using AirpushSDK;

public class UIManager : MonoBehaviour {

	public static UIManager UM = null;
	public GameObject mainscr,pausemenu,lvlfail,deadscreen;
	public GameObject fueltank;
	public GameObject distneedle;
	public GameObject LoadingScreen;
	public Image healthbar,healthbar2;
	public bool FireLock;
	public Text coins,coins2;
	public Text distancetxt,distancetxt2;
	public Text FailReasonText,FailReasonText2;
	public Text failCoins,failCoins2, failDistance,failDistance2;
	public GameObject nativeFrame;
	bool checkForAdAvailability=false;
	
	void Start () {
		UM = this;
		MenuController.quitBool = false;
		// With menuBool false, MenuController.Start skips menuButtonClick, and its Escape handling
		// treats the state as the store panel.
		MenuController.menuBool = false;
		MenuController.storeBool = true;
		MenuController.playerBool = false;
		MenuController.levelBool = false;
		
		// Any other scene name leaves the previously saved LevelNumeber unchanged.
		if (Application.loadedLevelName.Equals("Island")) {
			PlayerPrefs.SetInt ("LevelNumeber", 1);
		}
		if (Application.loadedLevelName.Equals("City")) {
			PlayerPrefs.SetInt ("LevelNumeber", 2);
		}
		if (Application.loadedLevelName.Equals("HighWay")) {
			PlayerPrefs.SetInt ("LevelNumeber", 3);
		}
		if (Application.loadedLevelName.Equals("SlumCity")) {
			PlayerPrefs.SetInt ("LevelNumeber", 4);
		}
	}
	public int thislevelScore;

	public void UpdateStarMENULevelSelection () {
		if (Application.loadedLevelName.Equals ("Island")) {
			thislevelScore = GamePlayController.distanceTravelled;
			// Keeps the best distance only. Example: 500 travelled against a stored 420 saves 500.
			// A missing key reads as 0, so any positive first run is stored.
			if (thislevelScore > PlayerPrefs.GetInt ("Track1Score")) {
				PlayerPrefs.SetInt ("Track1Score", thislevelScore);
			}
		}
		if (Application.loadedLevelName.Equals ("City")) {
			thislevelScore = GamePlayController.distanceTravelled;
			if (thislevelScore > PlayerPrefs.GetInt ("Track2Score")) {
				PlayerPrefs.SetInt ("Track2Score", thislevelScore);
			}
		}
		if (Application.loadedLevelName.Equals ("HighWay")) {
			thislevelScore = GamePlayController.distanceTravelled;
			if (thislevelScore > PlayerPrefs.GetInt ("Track3Score")) {
				PlayerPrefs.SetInt ("Track3Score", thislevelScore);
			}
		}
		if (Application.loadedLevelName.Equals ("SlumCity")) {
			thislevelScore = GamePlayController.distanceTravelled;
			if (thislevelScore > PlayerPrefs.GetInt ("Track4Score")) {
				PlayerPrefs.SetInt ("Track4Score", thislevelScore);
			}
		}
	}

	public static int failcounter=0;
	
	// Update is called once per frame
	void Update () {
		if (checkForAdAvailability && Application.internetReachability != NetworkReachability.NotReachable && MenuController.showFrame) {
			checkForAdAvailability=false;
		}
		// Escape is ignored while the fail screen is up; otherwise it pauses when the HUD is
		// showing and resumes when it isn't.
		if(Input.GetKeyDown(KeyCode.Escape)&&!lvlfail.activeInHierarchy)
		{
		    if(mainscr.activeInHierarchy)	
			     gamePause();
			else
				Resume();		
		}
	}
 	
	public void cameraChange()
	{
		BIKECamera.Static.ChangeCamera();
	}
	
	public void NosOn()
	{
	    // Debounce: after a call, further calls do nothing until OpenLock runs 0.75 seconds of
	    // scaled time later.
	    if(!FireLock)
		{
			FireLock=true;
			Invoke("OpenLock",0.75f);
		}
	}
	public void OpenLock()
	{
		FireLock=false;
	}
	
	public void NosOFF()
	{
		NitrousIndicator.Static.isNitrousOn = false;
		Camera.main.GetComponent<MotionBlur>().enabled = false;
		playerBIKEControl.isDoubleSpeed = 1;
		// Reapplies the saved sound setting to the effect and race sources.
		SoundManager.SM.SoundsChk ();

	}
	
	 public void BreakON()
	{
		UIControl.isBrakesOn = true;
	}
	 public void breakOFF()
	{
		UIControl.isBrakesOn = false;
	}
	
	public void gamePause()
	{
		if(!Application.isEditor && !PlayerPrefs.GetString("adsRemoved").Equals("true")){
			AdsManager.Instance.showHeyzapUnity();
			AdsManager.Instance.showBanner();
			AdsManager.Instance.showNativeAds("large");
		}
		checkForAdAvailability = true;
		if (Application.internetReachability != NetworkReachability.NotReachable && MenuController.showFrame) {
			checkForAdAvailability = false;
		}
		
		SoundManager.SM.buttonClick();
		pausemenu.SetActive(true);
		mainscr.SetActive(false);
		AudioListener.volume = 0;
		// A time scale of 0 stops physics and delays scaled-time Invokes until Resume sets it back
		// to 1.
		Time.timeScale = 0;
	}
	public void Resume()
	{
		AudioListener.volume = 1;
		SoundManager.SM.buttonClick();
		pausemenu.SetActive(false);
		mainscr.SetActive(true);
		Time.timeScale = 1;
		
		if(!PlayerPrefs.GetString("adsRemoved").Equals("true")){
			AdsManager.Instance.hideBanner();
			AdsManager.Instance.hideLargeNativeAd();
		}
		checkForAdAvailability = false;
	}
	public void menu() {
		PlayerPrefs.SetInt ("TotalCoins",PlayerPrefs.GetInt("TotalCoins")+GamePlayController.collectedCoinsCounts);
		playerBIKEControl.reviveCounter = 0;
		LoadingScreen.SetActive (true);
		SoundManager.SM.buttonClick();
		// Time scale is global and carries into the next scene, so it is reset before loading.
		Time.timeScale = 1f;
		Application.LoadLevel ("Menu");
		
		if (!PlayerPrefs.GetString ("adsRemoved").Equals ("true")) {
			AdsManager.Instance.hideBanner();
			AdsManager.Instance.hideLargeNativeAd();
		}
		checkForAdAvailability=false;
	}
	public void Restart()
	{
		PlayerPrefs.SetInt ("TotalCoins",PlayerPrefs.GetInt("TotalCoins")+GamePlayController.collectedCoinsCounts);
		playerBIKEControl.reviveCounter = 0;
		SoundManager.SM.unmute ();
		AudioListener.volume = 1;
		Time.timeScale = 1f;
		
		SoundManager.SM.buttonClick();
		Application.LoadLevel(Application.loadedLevel);

		if (!PlayerPrefs.GetString ("adsRemoved").Equals ("true")) {
			AdsManager.Instance.hideBanner();
			AdsManager.Instance.hideLargeNativeAd();
		}
		checkForAdAvailability=false;
	}
	
	public void levelFail()
	{
		Invoke ("adscalling", 0.8f);
		AudioListener.volume= 0f;
		UpdateStarMENULevelSelection ();
		failCoins.text=coins.text;
		failCoins2.text=coins2.text;
		failDistance.text=distancetxt.text;
		failDistance2.text=distancetxt2.text;
		PlayerPrefs.SetInt ("TotalCoins",PlayerPrefs.GetInt("TotalCoins")+GamePlayController.collectedCoinsCounts);
		print ("Total Coins : "+PlayerPrefs.GetInt("TotalCoins"));
		mainscr.SetActive(false);			
		lvlfail.SetActive(true);

		// FuelEndBool false shows "FUEL END"; true shows "CRASHED".
		if(!playerBIKEControl.FuelEndBool)
		{
			FailReasonText.text = "FUEL END";
			FailReasonText2.text = "FUEL END";
		}
		else
		{
			FailReasonText.text = "CRASHED";
			FailReasonText2.text = "CRASHED";
		}
		
		// Invoke counts scaled time, so the 4 seconds only pass while the time scale is above 0.
		Invoke("RestartAfterFail",4f);
		// Cycles the index 0, 1, 2, 0. Example: 2 becomes 3, which is above 2, so it wraps to 0.
		// UniversalManager reads this index when the next scene starts.
		PlayerPrefs.SetInt ("EnvironmentSelect", PlayerPrefs.GetInt("EnvironmentSelect")+1);
		if(PlayerPrefs.GetInt("EnvironmentSelect") > 2)
		{
			PlayerPrefs.SetInt ("EnvironmentSelect", 0);
		}
	}
	
	public void RestartAfterFail()
	{
		SoundManager.SM.unmute ();
		AudioListener.volume = 1;
		Time.timeScale = 1f;
		
		SoundManager.SM.buttonClick();
		// failcounter is static, so it keeps counting across reloads. The first failure reloads
		// the track; the second resets the counter to 0 and loads AdScene.
		failcounter++;
		if (failcounter == 2) {
			failcounter = 0;
			Application.LoadLevel ("AdScene");
		} else {
			Application.LoadLevel(Application.loadedLevel);
		}
	}

	public void adscalling()
	{

	}
}
