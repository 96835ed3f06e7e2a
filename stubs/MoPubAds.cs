// Stand-in for the ad service: it prints each interstitial request with its ad unit id and shows
// no ad.
using UnityEngine;

public class MoPubAds
{
	public static string _interstitialOnSelectionId = "interstitial-on-selection";

	public static void requestInterstitalAd(string adUnitId)
	{
		Debug.Log("Interstitial requested for ad unit " + adUnitId);
	}
}
