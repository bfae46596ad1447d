/*
 * Plays gameplay sound effects through one shared source and applies the saved BG and Sounds prefs
 * (0 meaning on) to the music, effect and race sources. Start keeps the screen awake, publishes
 * the instance in SM and applies both settings; other code reaches it through SM.
 */
using UnityEngine;

public class SoundManager : MonoBehaviour {


	public AudioSource BGM, AS, traffic;
	public AudioSource raceSound;
	
	
	
	public AudioClip Coins;
	public AudioClip pickup;
	public AudioClip crash,button,breaks;
	public AudioClip fuelPlay;


	public AudioClip vespa,hurly,sporty;

	public static SoundManager SM = null;
	public bool muteON;
	public static bool fuelVol;
	// Use this for initialization
	void Start () {
		
		Screen.sleepTimeout = SleepTimeout.NeverSleep;
		SM = this;
		unmute();
		SoundsChk();
		fuelVol=false;
	}
	
	public void CoinPick () {
			AS.PlayOneShot(Coins, 0.3f);
	}
	 public void pickUpSound()
	{
		AS.PlayOneShot(pickup);
	
	}
	public void BikeCrash()
	{
		AS.PlayOneShot(crash);
	}
	public void buttonClick()
	{
		AS.PlayOneShot(button);
	}
	public void ApplyBreak()
	{
		AS.PlayOneShot(breaks);
	}
	public void mute()
	{
		// The default of 1 here means an unset key mutes the music. This method never unmutes.
		if (PlayerPrefs.GetInt ("BG", 1) == 1) {
						BGM.mute = true;

		}

	}
	public void unmute()
	{
		
		print ("Unmute"+PlayerPrefs.GetInt("BG"));
		if(PlayerPrefs.GetInt("BG")==0)
		{
			BGM.mute=false;
			if(traffic)
			{
				traffic.mute=false;
			}
		}
		else
		{
			BGM.mute=true;
			
		}
	}
	public  void restartMusic()
	{
		if(PlayerPrefs.GetInt("BG")==0)
		{
			BGM.mute=false;
			// Play restarts the music from the beginning.
			BGM.Play ();
		}
		// Only turns the effect sources on; if sounds are off it leaves their mute state as it is.
		if(PlayerPrefs.GetInt("Sounds")==0)
		{
			AS.mute=false;
			raceSound.mute=false;
		}
	}
	public	void SoundsChk()
	{
		if(PlayerPrefs.GetInt("Sounds")==0)
		{
			AS.mute=false;
			raceSound.mute=false;
		}
		else
		{
			AS.mute=true;
			raceSound.mute=true;
			
		}
	}


	public void fuelFalse()
	{
		fuelVol=false;

	}
	public void lowFuelSound()
	{
		// Throttle: the first call plays the clip and sets fuelVol, and further calls are ignored
		// until fuelFalse runs 3 seconds of scaled time later. Start resets the static flag so a
		// value left from an earlier scene can't block it.
		if(!fuelVol)
		{
			fuelVol=true;
			AS.PlayOneShot(fuelPlay,0.3f);
			Invoke("fuelFalse",3f);
		}
	}
}
