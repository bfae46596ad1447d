// Stand-in for the ad services (AdMob, Unity Ads, Heyzap, AppLovin, native ads): each call prints
// one line that names it and its arguments. Nothing here buys anything or removes ads.
using GoogleMobileAds.Api;
using UnityEngine;

public class AdsManager {
	public static AdsManager Instance = new AdsManager ();
	public static bool BannerAtTop;

	public void showBanner () { Say ("showBanner"); }
	public void hideBanner () { Say ("hideBanner"); }
	public void showNativeAds (string size) { Say ("showNativeAds", size); }
	public void hideLargeNativeAd () { Say ("hideLargeNativeAd"); }
	public void showUnityHeyzap () { Say ("showUnityHeyzap"); }
	public void showHeyzapUnity () { Say ("showHeyzapUnity"); }
	public void initAdmobBanner (string id) { Say ("initAdmobBanner", id); }
	public void initAdmobInterstitial (string id) { Say ("initAdmobInterstitial", id); }
	public void InitUnityadd (string id) { Say ("InitUnityadd", id); }
	public void InitHeyzap (string id) { Say ("InitHeyzap", id); }
	public void initLargeNativeAd (string id, int width, int height, AdPosition position) { Say ("initLargeNativeAd", id, width, height, position); }
	public void initHeyzapRewardedVideoFtn () { Say ("initHeyzapRewardedVideoFtn"); }
	public void InitAppLovin (string key) { Say ("InitAppLovin", key); }
	public void LoadAppLovin () { Say ("LoadAppLovin"); }

	void Say (string call, params object[] args) {
		MonoBehaviour.print ("Ad: " + call + "(" + string.Join (", ", args) + ")");
	}
}
