// Stand-in for the AdMob Android plug-in (not the plug-in's code): it shows no ad. It keeps
// whether a banner exists or is hidden and whether an interstitial was requested and not yet
// shown, and logs each call.
using UnityEngine;

public enum AdMobAndroidAd
{
	Banner
}

public enum AdMobAdPlacement
{
	top
}

public static class AdMobAndroid
{
	public static bool bannerCreated;
	public static bool bannerHidden;
	public static bool interstitialRequested;

	public static void init(string publisherId) => Debug.Log("AdMob init " + publisherId);

	public static void createBanner(string unitId, AdMobAndroidAd type, AdMobAdPlacement placement)
	{
		bannerCreated = true;
		bannerHidden = false;
		Debug.Log("AdMob banner created " + type + " at " + placement);
	}

	public static void requestInterstital(string unitId)
	{
		interstitialRequested = true;
		Debug.Log("AdMob interstitial requested");
	}

	public static void displayInterstital()
	{
		Debug.Log(interstitialRequested ? "AdMob interstitial shown" : "AdMob no interstitial to show");
		interstitialRequested = false;
	}

	public static void refreshAd() => Debug.Log("AdMob refresh");

	/// <summary>true hides the banner, false shows it.</summary>
	public static void hideBanner(bool hide)
	{
		bannerHidden = hide;
		Debug.Log(hide ? "AdMob banner hidden" : "AdMob banner shown");
	}

	public static bool isInterstitalReady() => interstitialRequested;
}
