// The menu scene: its screens, buttons and keys, and the rules they rest on.
using System.Linq;
using UnityEngine;
using Xunit;

public class MenuTests : GameTest {
	[Fact]
	public void adSetUpInitialisesEveryNetwork () {
		Assert.True (AdsManager.BannerAtTop);
		var printed = Printed ();
		// Say joins the arguments with ", ", so an empty id leaves the line starting "(, ".
		foreach (var call in new[] { "initAdmobBanner(YOUR_ADMOB_BANNER_UNIT_ID)", "initAdmobInterstitial(YOUR_ADMOB_INTERSTITIAL_UNIT_ID)", "InitUnityadd(YOUR_UNITY_ADS_GAME_ID)", "InitHeyzap(YOUR_HEYZAP_PUBLISHER_ID)", "initLargeNativeAd(, 280, 250, Top)", "initHeyzapRewardedVideoFtn()", "InitAppLovin(YOUR_APPLOVIN_SDK_KEY)", "LoadAppLovin()" }) {
			Assert.Contains ("Ad: " + call, printed);
		}
	}

	[Fact]
	public void menuStartShowsMenuThenLevelSelectionAfterPlayerScreen () {
		// This holds right after the constructor's Program.Start, with no command run yet.
		Assert.Equal ("false", PlayerPrefs.GetString ("adsRemoved"));
		Assert.True (Active ("menuBackGround"));
		Assert.Equal ("0", Text ("totalCoinsText"));
		Assert.Contains ("Ad: showBanner()", Printed ());
		// The screens are walked through to the end, then Menu is reloaded; the reloaded menu must
		// open on the level screen.
		Do ("click MenuController.continueButtonClick", "click MenuController.shopNextBtnClick", "click MenuController.playerNextBtnClick", "load Menu");
		Assert.True (Active ("levelBackGround"));
		Assert.False (Active ("playerBackGround"));
		Assert.EndsWith ("Ad: showBanner()\nAd: hideBanner()\n", Printed ());
		Assert.False (MenuController.afterMenu);
	}

	[Fact]
	public void screensLeadFromStoreToPlayerToSplash () {
		// The texts are typed into the Text objects that Add created for those field names; the
		// player screen must then copy them into playerName and playerAge.
		Do ("type nameTextShow Sam", "type ageTextShow 30", "click MenuController.continueButtonClick");
		Assert.True (Active ("storeBackGround"));
		Assert.False (Active ("menuBackGround"));
		Assert.Contains ("Ad: hideBanner()", Printed ());
		Do ("click MenuController.shopNextBtnClick");
		Assert.True (Active ("playerBackGround"));
		Assert.Equal ("Sam", Text ("playerName"));
		Assert.Equal ("30", Text ("playerAge"));
		Do ("click MenuController.playerNextBtnClick");
		// LoadLevel only sets Engine.toLoad, but the frame at the end of Do loads it, so the new
		// name is visible as soon as Do returns.
		Assert.Equal ("Splash", Application.loadedLevelName);
	}

	[Fact]
	public void playerDataIsSavedAndShown () {
		Do ("type nameText Sam", "type ageText 30", "click MenuController.okButtonClick");
		Assert.Equal ("Sam", PlayerPrefs.GetString ("Player Name"));
		Assert.Equal ("30", PlayerPrefs.GetString ("Player Age"));
		Assert.Equal ("Sam", Text ("nameTextShow"));
		Assert.Equal ("30", Text ("ageTextShow"));
		Assert.False (Active ("dataEntryGO"));
	}

	[Fact]
	public void playerDataRefusesAgesUpToTwoShowsGuestForNoNameAndLaterCloses () {
		// Both plain and zero-padded forms of 0 to 2 must keep the panel open and save no age.
		foreach (var age in new[] { "0", "00", "1", "01", "2", "02" }) {
			Do ("type ageText " + age, "click MenuController.okButtonClick");
			Assert.True (Active ("dataEntryGO"));
			Assert.False (PlayerPrefs.HasKey ("Player Age"));
		}
		Do ("type ageText 3", "click MenuController.okButtonClick");
		Assert.Equal ("Guest", Text ("nameTextShow"));
		// GetString gives "" for a missing key, so this passes whether an empty name was saved or
		// none at all.
		Assert.Equal ("", PlayerPrefs.GetString ("Player Name"));
		// The previous OK closed the panel, so it is reopened by hand to test the later button.
		Engine.Find ("dataEntryGO").SetActive (true);
		Do ("click MenuController.laterButtonClick");
		Assert.False (Active ("dataEntryGO"));
	}

	[Fact]
	public void escapeClosesPanelsFirstThenWalksBackAndTogglesQuitWithClick () {
		Engine.Find ("enoughCoins").SetActive (true);
		// All three commands end in frames, so this one Escape must close the more panel and
		// enoughCoins while settings stays open.
		Do ("click MenuController.openMoreFtn", "click MenuController.openSettingsFtn", "key Escape");
		Assert.False (Active ("morePanel"));
		Assert.True (Active ("settingsPanel"));
		Assert.False (Active ("enoughCoins"));
		Assert.Contains ("Sound: clickSound", Printed ());
		Do ("key Escape");
		Assert.False (Active ("settingsPanel"));
		// From the level screen, each Escape steps back one screen in the listed order. The fifth
		// Escape closes the quit dialog again.
		Do ("click MenuController.continueButtonClick", "click MenuController.shopNextBtnClick", "click MenuController.playerNextBtnClick", "load Menu");
		foreach (var screen in new[] { "playerBackGround", "storeBackGround", "menuBackGround", "quitDialog" }) {
			Do ("key Escape");
			Assert.True (Active (screen));
		}
		Do ("key Escape");
		Assert.False (Active ("quitDialog"));
		Assert.True (Active ("menuBackGround"));
	}

	[Fact]
	public void quitDialogShowsAdsAndYesQuits () {
		// Earlier output is cleared so the exact comparison covers only this click.
		Printed ();
		Do ("click MenuController.quitButtonClick");
		Assert.True (Active ("quitDialog"));
		Assert.Equal ("Ad: showUnityHeyzap()\nAd: showNativeAds(large)\n", Printed ());
		// nativeFrame is shown by hand so that the second click's hiding of it can be seen.
		Engine.Find ("nativeFrame").SetActive (true);
		Do ("click MenuController.quitButtonClick");
		Assert.False (Active ("quitDialog"));
		Assert.False (Active ("nativeFrame"));
		Assert.Equal ("Ad: hideLargeNativeAd()\n", Printed ());
		Do ("click MenuController.yesButtonClick");
		// The Application stub's Quit sets hasQuit, which also ends Main's loop.
		Assert.True (Application.hasQuit);
	}

	[Fact]
	public void moreAndSettingsPanelsShowAndHideTheNativeAd () {
		// Each panel name builds both the method names, such as openMoreFtn, and the object name,
		// such as morePanel.
		foreach (var panel in new[] { "More", "Settings" }) {
			Printed ();
			Do ("click MenuController.open" + panel + "Ftn");
			Assert.True (Active (panel.ToLower () + "Panel"));
			Assert.Equal ("Ad: showNativeAds(large)\n", Printed ());
			Do ("click MenuController.close" + panel + "Ftn");
			Assert.False (Active (panel.ToLower () + "Panel"));
			Assert.Equal ("Ad: hideLargeNativeAd()\n", Printed ());
		}
	}

	[Fact]
	public void linksOpenTheirAddressesAndShareHandsTitleAndAddress () {
		Printed ();
		Do ("click MenuController.moreBtnClick", "click MenuController.iconLink 1", "click MenuController.iconLink 2", "click MenuController.iconLink 3", "click MenuController.iconLink 4", "click MenuController.shareButtonClick");
		// RemoveEmptyEntries drops the empty piece after the final newline, leaving the six
		// printed lines.
		var lines = Printed ().Split ('\n', System.StringSplitOptions.RemoveEmptyEntries);
		Assert.Equal (6, lines.Distinct ().Count ());
		// The range [..5] takes the first five lines: the more button and the four icon links.
		Assert.All (lines[..5], line => Assert.StartsWith ("Open: https://play.google.com/store/apps/", line));
		Assert.StartsWith ("Share: VR Traffic Bike Racer: https://play.google.com/store/apps/details?id=", lines[5]);
	}

	[Fact]
	public void coinsShowEveryFrameAndHoldingDWipesPreferencesInTheEditorOnly () {
		PlayerPrefs.SetInt ("TotalCoins", 40);
		// SetInt runs after the menu started, so only a later frame, here the one run by "show",
		// can bring 40 into the text.
		Do ("show");
		Assert.Equal ("40", Text ("totalCoinsText"));
		// GameTest resets isEditor to false, so D must leave the preferences alone until isEditor
		// is set.
		Do ("key D");
		Assert.Equal (40, PlayerPrefs.GetInt ("TotalCoins"));
		Application.isEditor = true;
		Do ("key D");
		Assert.Empty (PlayerPrefs.saved);
	}

	[Fact]
	public void musicAndSoundSwitchesAreSavedAndAppliedAtStart () {
		// Menu is reloaded so the saved switches are read at start and not just left from the
		// clicks.
		Do ("click SoundCountroller.musicOffButtonClick", "click SoundCountroller.soundOffButtonClick", "load Menu");
		Assert.Equal (1, PlayerPrefs.GetInt ("BG"));
		Assert.Equal (1, PlayerPrefs.GetInt ("Sounds"));
		Assert.True (Engine.Find ("bgMusic").GetComponent<AudioSource> ().mute);
		Assert.True (Active ("musicOffGO") && Active ("soundOffGo") && !Active ("musicOnGO") && !Active ("soundOnGO"));
		Printed ();
		Do ("click SoundCountroller.swipeButtonClick", "click SoundCountroller.soundOnButtonClick", "click SoundCountroller.soundButtonClick");
		// The swipe plays while sound is still off and is marked muted. After soundOn the click
		// plays unmuted.
		Assert.Equal ("Sound: swipeSound (muted)\nSound: clickSound\n", Printed ());
	}

	[Fact]
	public void adCallsAreSkippedWhenAdsAreRemoved () {
		PlayerPrefs.SetString ("adsRemoved", "true");
		Do ("load Menu");
		Printed ();
		// The sequence covers the menu, the more panel, the quit dialog and a race's pause and
		// resume; none may show or hide an ad.
		Do ("click MenuController.continueButtonClick", "click MenuController.openMoreFtn", "click MenuController.closeMoreFtn", "load Menu", "click MenuController.quitButtonClick", "click MenuController.quitButtonClick", "load City", "key Escape", "key Escape");
		Assert.DoesNotMatch ("Ad: (show|hide)", Printed ());
	}
}
