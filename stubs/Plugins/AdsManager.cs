// Plain stand-in for the ad network (not rebuilt): no ad is shown; each call says what it was asked.
using UnityEngine;

public class AdsManager
{
	public static readonly AdsManager Instance = new AdsManager();

	public void showBanner() { Debug.Log("AdsManager: showBanner"); }
	public void hideBanner() { Debug.Log("AdsManager: hideBanner"); }
	public void showNativeAds(string size) { Debug.Log("AdsManager: showNativeAds " + size); }
	public void hideLargeNativeAd() { Debug.Log("AdsManager: hideLargeNativeAd"); }
	public void showUnityHeyzap() { Debug.Log("AdsManager: showUnityHeyzap"); }
	public void showHeyzapUnity() { Debug.Log("AdsManager: showHeyzapUnity"); }
	public void ShowInterstitail() { Debug.Log("AdsManager: ShowInterstitail"); }
}
