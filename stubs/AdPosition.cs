// Stand-in for the Google Mobile Ads plug-in's ad positions.
namespace GoogleMobileAds.Api;

public enum AdPosition {
	Top, Bottom
}
