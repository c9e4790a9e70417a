// A plain stand-in for the ConsoliAds ad service: it shows no ads and logs each call.
using UnityEngine;

public class ConsoliAds
{
	public static ConsoliAds Instance = new ConsoliAds();

	public void ShowBanner(int place) { Debug.Log("ConsoliAds: ShowBanner " + place); }
	public void HideBanner() { Debug.Log("ConsoliAds: HideBanner"); }
	public void ShowInterstitial(int place) { Debug.Log("ConsoliAds: ShowInterstitial " + place); }
	public void ShowNativeAd() { Debug.Log("ConsoliAds: ShowNativeAd"); }
}
