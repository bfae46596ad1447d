/*
 * Sets up each ad format through the shared AdsManager as soon as this object wakes: a banner
 * placed at the top, an interstitial, video, a large native ad sized from the inspector fields,
 * rewarded video, and one more network keyed by the serialized SDK key, which is also loaded.
 */
using UnityEngine;
using GoogleMobileAds.Api;

public class adsShow : MonoBehaviour {


	public string largeNativeID;
	public AdPosition largeNativePosition;
	
	/// <summary>
	/// Passed to initLargeNativeAd with the width first, then the height.
	/// </summary>
	public int largeheight=250,largewidth=280;
	
	[SerializeField]
	private string AppLovin_sdk_Key= "YOUR_APPLOVIN_SDK_KEY";
	
	// Use this for initialization
	void Awake () {
		
		// Set before initAdmobBanner so the banner is created at the top.
		AdsManager.BannerAtTop = true;
		AdsManager.Instance.initAdmobBanner("YOUR_ADMOB_BANNER_UNIT_ID");
		
		
		AdsManager.Instance.initAdmobInterstitial("YOUR_ADMOB_INTERSTITIAL_UNIT_ID");
		
		
		AdsManager.Instance.InitUnityadd("YOUR_UNITY_ADS_GAME_ID");
		
		AdsManager.Instance.InitHeyzap("YOUR_HEYZAP_PUBLISHER_ID");
		AdsManager.Instance.initLargeNativeAd(largeNativeID, largewidth, largeheight, largeNativePosition);
		AdsManager.Instance.initHeyzapRewardedVideoFtn ();
		AdsManager.Instance.InitAppLovin(AppLovin_sdk_Key);
		AdsManager.Instance.LoadAppLovin();
	}

	public static bool ads = true;
}
