/*
 * Picks the track's look from the saved EnvironmentSelect index that UIManager advances after each
 * failure. 0 gives day, 1 evening and 2 rain, each setting the skybox and choosing which light and
 * rain objects are active. Any other index leaves the scene as it was authored.
 */
using UnityEngine;

public class UniversalManager : MonoBehaviour {

	public GameObject rainEffect;
	
	// Skybox Materials
	public Material daySkyBox;
	public Material evenSkybox;
	public Material rainSkybox;
	
	public GameObject eveningLight, dayLight;
	
	// Use this for initialization
	void Start () {
		print ("EnvironmentSelect : "+PlayerPrefs.GetInt ("EnvironmentSelect"));
		// A missing key reads as 0, so the first run is daytime.
		if(PlayerPrefs.GetInt("EnvironmentSelect",0)==0)
		{
			rainEffect.SetActive(false);
			RenderSettings.skybox =daySkyBox;
			eveningLight.SetActive(false);
			dayLight.SetActive(true);
			// Only the day case calls lightfun on the player bike, deferred by 0.2 seconds of
			// scaled time rather than run in Start.
			Invoke("lightCheck",0.2f);
			
		}
		else if(PlayerPrefs.GetInt("EnvironmentSelect",0)==1)
		{
			rainEffect.SetActive(false);
			RenderSettings.skybox =evenSkybox;
			eveningLight.SetActive(true);
			dayLight.SetActive(false);
		}
		else if(PlayerPrefs.GetInt("EnvironmentSelect",0)==2)
		{
			rainEffect.SetActive(true);
			RenderSettings.skybox =rainSkybox;
			eveningLight.SetActive(false);
			dayLight.SetActive(false);
		}
	
	}
	public void lightCheck()
	{
		playerBIKEControl.instance.lightfun();
	}
}
