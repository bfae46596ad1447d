// The race scenes: sound, HUD, pause, fail, weather, push and ads, and the rules they rest on.
using System.Text.RegularExpressions;
using UnityEngine;
using Xunit;

public class RaceTests : GameTest {
	[Fact]
	public void raceStartSetsMenuFlagsToStoreAndSavesLevelNumber () {
		// The assertions read the static menu flags and the saved level number straight after the
		// race scene's first frame.
		Do ("load SlumCity");
		Assert.True (MenuController.storeBool);
		Assert.False (MenuController.menuBool);
		Assert.Equal (4, PlayerPrefs.GetInt ("LevelNumeber"));
	}

	[Fact]
	public void raceAudioFollowsSwitchesAndPlaysItsSounds () {
		// Sounds is set before the load so the race starts muted.
		PlayerPrefs.SetInt ("Sounds", 1);
		Do ("load City", "click SoundManager.CoinPick", "click SoundManager.BikeCrash");
		Assert.EndsWith ("Sound: Coins (muted)\nSound: crash (muted)\n", Printed ());
		var traffic = Engine.Find ("traffic").GetComponent<AudioSource> ();
		traffic.mute = true;
		// traffic is muted by hand and Sounds set back to 0, so only unmute can clear the mute.
		PlayerPrefs.SetInt ("Sounds", 0);
		Do ("click SoundManager.unmute", "click SoundManager.restartMusic", "click SoundManager.pickUpSound", "click SoundManager.ApplyBreak", "click SoundManager.buttonClick");
		Assert.False (traffic.mute);
		Assert.EndsWith ("Sound: BGM\nSound: pickup\nSound: breaks\nSound: button\n", Printed ());
		PlayerPrefs.SetInt ("BG", 1);
		Do ("click SoundManager.mute");
		Assert.True (Engine.Find ("BGM").GetComponent<AudioSource> ().mute);
	}

	[Fact]
	public void lowFuelWarningPlaysAtMostOnceInThreeSecondsOfGameTime () {
		// While paused, timeScale 0 makes deltaTime 0, so "wait 4" adds no game time. The second
		// call falls roughly 2.8 s of game time after the first and must stay silent.
		Do ("load City", "click SoundManager.lowFuelSound", "key Escape", "wait 4", "key Escape", "wait 2.8", "click SoundManager.lowFuelSound");
		Assert.Single (Regex.Matches (Printed (), "fuelPlay"));
		// The extra 0.2 s pushes past three seconds, so this call plays once more.
		Do ("wait 0.2", "click SoundManager.lowFuelSound");
		Assert.Single (Regex.Matches (Printed (), "fuelPlay"));
	}

	[Fact]
	public void pauseStopsTimeAndSoundAndResumeBringsThemBack () {
		Do ("load City");
		Printed ();
		Do ("key Escape");
		Assert.True (Time.timeScale == 0 && AudioListener.volume == 0 && Active ("pausemenu") && !Active ("mainscr"));
		// The exact order of the ad calls and the button sound is part of what is checked.
		Assert.Equal ("Ad: showHeyzapUnity()\nAd: showBanner()\nAd: showNativeAds(large)\nSound: button\n", Printed ());
		Do ("click UIManager.Resume");
		Assert.True (Time.timeScale == 1 && AudioListener.volume == 1 && !Active ("pausemenu") && Active ("mainscr"));
		Assert.Equal ("Sound: button\nAd: hideBanner()\nAd: hideLargeNativeAd()\n", Printed ());
	}

	[Fact]
	public void levelFailKeepsScoreShowsReasonAddsCoinsAndRestarts () {
		PlayerPrefs.SetInt ("TotalCoins", 10);
		// The HUD texts are typed and the run's statics set directly, which levelFail then copies
		// and adds up: 10 saved coins plus 5 gives 15.
		Do ("load City", "type coins 5", "type distancetxt 800m");
		GamePlayController.distanceTravelled = 800;
		GamePlayController.collectedCoinsCounts = 5;
		Do ("click UIManager.levelFail");
		Assert.Equal (800, PlayerPrefs.GetInt ("Track2Score"));
		Assert.Equal (15, PlayerPrefs.GetInt ("TotalCoins"));
		Assert.Equal ("5", Text ("failCoins"));
		Assert.Equal ("800m", Text ("failDistance"));
		Assert.Equal ("FUEL END", Text ("FailReasonText"));
		// With no saved value, the environment moves from 0 to 1. levelFailRules shows 2 wrapping
		// to 0.
		Assert.Equal (1, PlayerPrefs.GetInt ("EnvironmentSelect"));
		// The restart must come between 3.9 and 4 s of game time after the failure; it also brings
		// the volume back to 1.
		Do ("wait 3.9");
		Assert.True (Active ("lvlfail"));
		Do ("wait 0.1");
		Assert.False (Active ("lvlfail"));
		Assert.Equal ("City", Application.loadedLevelName);
		Assert.Equal (1, AudioListener.volume);
	}

	[Fact]
	public void levelFailRules () {
		PlayerPrefs.SetInt ("Track1Score", 900);
		PlayerPrefs.SetInt ("EnvironmentSelect", 2);
		playerBIKEControl.FuelEndBool = true;
		GamePlayController.distanceTravelled = 800;
		Do ("load Island", "click UIManager.levelFail");
		// 800 is below the saved 900, so the best score stays.
		Assert.Equal (900, PlayerPrefs.GetInt ("Track1Score"));
		Assert.Equal (0, PlayerPrefs.GetInt ("EnvironmentSelect"));
		Assert.Equal ("CRASHED", Text ("FailReasonText2"));
		GamePlayController.distanceTravelled = 901;
		// The first wait lets the first failure's reload happen before failing again. This second
		// failure ends in AdScene instead of a reload.
		Do ("wait 4", "click UIManager.levelFail", "wait 4");
		Assert.Equal (901, PlayerPrefs.GetInt ("Track1Score"));
		Assert.Equal ("AdScene", Application.loadedLevelName);
	}

	[Fact]
	public void menuAndRestartAddCoinsAndLoad () {
		PlayerPrefs.SetInt ("TotalCoins", 10);
		GamePlayController.collectedCoinsCounts = 5;
		playerBIKEControl.reviveCounter = 2;
		Do ("load HighWay", "key Escape", "click UIManager.Restart");
		Assert.Equal ("HighWay", Application.loadedLevelName);
		Assert.True (Active ("mainscr"));
		Assert.Equal (1, Time.timeScale);
		Assert.Equal (1, AudioListener.volume);
		Assert.Equal (0, playerBIKEControl.reviveCounter);
		Do ("key Escape", "click UIManager.menu");
		Assert.Equal ("Menu", Application.loadedLevelName);
		Assert.Equal (1, Time.timeScale);
		// collectedCoinsCounts stays 5, so Restart and menu each add it: 10 + 5 + 5 gives 20.
		Assert.Equal (20, PlayerPrefs.GetInt ("TotalCoins"));
	}

	[Fact]
	public void controlsChangeCameraStopNitroAndBrake () {
		// This cycles through the two cameras that Program.Race created.
		Do ("load City", "click UIManager.cameraChange");
		Assert.True (Active ("camera2") && !Active ("camera1"));
		Do ("click UIManager.cameraChange");
		Assert.True (Active ("camera1") && !Active ("camera2"));
		NitrousIndicator.Static.isNitrousOn = true;
		playerBIKEControl.isDoubleSpeed = 2;
		Do ("click UIManager.NosOFF");
		Assert.False (NitrousIndicator.Static.isNitrousOn);
		// Camera.main is the first object with a Camera, here the "Main Camera" that Program.Race
		// made with MotionBlur.
		Assert.False (Camera.main.GetComponent<MotionBlur> ().enabled);
		Assert.Equal (1, playerBIKEControl.isDoubleSpeed);
		Do ("click UIManager.BreakON");
		Assert.True (UIControl.isBrakesOn);
		Do ("click UIManager.breakOFF");
		Assert.False (UIControl.isBrakesOn);
	}

	[Fact]
	public void nitroIsDebouncedForThreeQuarterSeconds () {
		// NosOn's own frame counts too, so the lock must last past about 0.72 s and end by about
		// 0.82 s.
		Do ("load City", "click UIManager.NosOn", "wait 0.7");
		Assert.True (UIManager.UM.FireLock);
		Do ("wait 0.1");
		Assert.False (UIManager.UM.FireLock);
	}

	[Fact]
	public void daySwitchesTheHeadlightOffAfterAFifthOfASecond () {
		Do ("load City");
		Assert.True (Active ("dayLight") && !Active ("eveningLight") && !Active ("rainEffect"));
		Assert.Equal ("daySkyBox", RenderSettings.skybox.name);
		Assert.True (Active ("headLight"));
		Do ("wait 0.2");
		Assert.False (Active ("headLight"));
	}

	[Fact]
	public void eveningAndRainSetTheirSkyAndLights () {
		PlayerPrefs.SetInt ("EnvironmentSelect", 1);
		Do ("load City");
		Assert.True (Active ("eveningLight") && !Active ("dayLight") && !Active ("rainEffect"));
		Assert.Equal ("evenSkybox", RenderSettings.skybox.name);
		PlayerPrefs.SetInt ("EnvironmentSelect", 2);
		// The wait lets any delayed headlight switch run; in rain the headlight must stay on.
		Do ("load City", "wait 1");
		Assert.True (Active ("rainEffect") && !Active ("eveningLight") && !Active ("dayLight") && Active ("headLight"));
		Assert.Equal ("rainSkybox", RenderSettings.skybox.name);
	}

	[Fact]
	public void testMovePushesForwardUntilSpeed130 () {
		// The Rigidbody stub scales each force by deltaTime, so 0.1 s leaves the speed short of
		// 130. One more second must reach 130 and stop within 9 of it.
		Do ("load City", "wait 0.1");
		var body = Engine.Find ("TestMove").GetComponent<Rigidbody> ();
		Assert.InRange (body.velocity.z, 1, 129);
		Do ("wait 1");
		Assert.InRange (body.velocity.magnitude, 130, 139);
	}

	[Fact]
	public void experianceAdsCallsTheVastAdAfterTwoSeconds () {
		// 1.9 s is just short of the two seconds, so the VAST call must not have come yet.
		Do ("load City", "wait 1.9");
		Assert.DoesNotContain ("call_Vast3D", Printed ());
		Do ("wait 0.1");
		Assert.Contains ("Ad: call_Vast3D()", Printed ());
	}
}
