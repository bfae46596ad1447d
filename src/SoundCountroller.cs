/*
 * Applies and persists the menu's music and sound-effect switches. The saved ints BG and Sounds
 * hold 0 for on and 1 for off, so an unset key reads as on. Start restores both settings, and each
 * button writes its pref, swaps the on/off icons and mutes or unmutes its source.
 */
using UnityEngine;

public class SoundCountroller : MonoBehaviour {

	public AudioSource bgMusic, audioSoundSource;
	public AudioClip clickSound, swipeSound;
	public GameObject musicOnGO, musicOffGO, soundOnGO, soundOffGo;
	/// <summary>
	/// Set in Start; MenuController's Escape handling plays its click through this reference.
	/// </summary>
	public static SoundCountroller obj1;

	// Use this for initialization
	void Start () {
		obj1 = this;
		// GetInt gives 0 for a missing key, so music plays on first launch.
		if (PlayerPrefs.GetInt ("BG") == 0) {
			bgMusic.mute = false;
			musicOnGO.SetActive(true);
			musicOffGO.SetActive(false);
		} else {
			bgMusic.mute = true;
			musicOnGO.SetActive(false);
			musicOffGO.SetActive(true);
		}

		if (PlayerPrefs.GetInt ("Sounds") == 0) {
			soundOnGO.SetActive(true);
			soundOffGo.SetActive(false);
			audioSoundSource.mute = false;
		} else {
			soundOnGO.SetActive(false);
			soundOffGo.SetActive(true);
			audioSoundSource.mute = true;
		}
	}

	public void swipeButtonClick () {
		audioSoundSource.PlayOneShot (swipeSound);
	}
	
	public void soundButtonClick () {
		audioSoundSource.PlayOneShot (clickSound);
	}
	
	public void soundOffButtonClick () {
		PlayerPrefs.SetInt ("Sounds", 1);
		soundOnGO.SetActive(false);
		soundOffGo.SetActive(true);
		audioSoundSource.mute = true;
	}
	
	public void soundOnButtonClick () {
		PlayerPrefs.SetInt ("Sounds", 0);
		soundOnGO.SetActive(true);
		soundOffGo.SetActive(false);
		audioSoundSource.mute = false;
	}
	
	public void musicOffButtonClick () {
		PlayerPrefs.SetInt ("BG", 1);
		musicOnGO.SetActive(false);
		musicOffGO.SetActive(true);
		bgMusic.mute = true;
	}
	
	public void musicOnButtonClick () {
		PlayerPrefs.SetInt ("BG", 0);
		musicOnGO.SetActive(true);
		musicOffGO.SetActive(false);
		bgMusic.mute = false;
	}

	void Update () {
	}
}
