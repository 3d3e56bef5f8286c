/*
 * Wraps AdMobAndroid calls for a top banner and an interstitial ad, so other scripts can drive ads
 * through one component.
 */
using UnityEngine;

public class CustomAdmob : MonoBehaviour 
{
	
	
	// Use this for initialization
	void Start () 
	{
	
	}

	public void InitilalizeAdmob()
	{
		AdMobAndroid.init ("YOUR_ADMOB_PUBLISHER_ID");
	}

	public void CreateTopBanner()
	{
		AdMobAndroid.createBanner ("YOUR_ADMOB_BANNER_UNIT_ID"
		                            , AdMobAndroidAd.Banner, AdMobAdPlacement.top);
		
	}

	public void RequestFullAd()
	{
		AdMobAndroid.requestInterstital("YOUR_ADMOB_INTERSTITIAL_UNIT_ID");
	}

	public void ShowFullAd()
	{
		AdMobAndroid.displayInterstital ();
	}

	public void RefreshAd()
	{
		AdMobAndroid.refreshAd ();
	}
	public void ShowTopBanner()
	{
		// Show and hide both go through hideBanner, differing only in its flag.
		AdMobAndroid.hideBanner (false);
	}

	public void HideTopBanner()
	{
		AdMobAndroid.hideBanner (true); 
	}

	public bool isFulladReady()
	{
		return AdMobAndroid.isInterstitalReady();
	}
	
}
