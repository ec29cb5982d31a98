using UnityEngine;
using GoogleMobileAds.Api;
using ChartboostSDK;
using UnityEngine.Advertisements;

/// <summary>
/// The game's ad and store calls.
/// </summary>
public class TsAdsManager {

	// Google's published test interstitial unit id; the game's own id is not part of the source.
	const string admobInterstitialId = "ca-app-pub-3940256099942544/1033173712";

	static InterstitialAd interstitial;

	public static void InitializeAdmobInterstitial () {
		interstitial = new InterstitialAd (admobInterstitialId);
		interstitial.LoadAd (new AdRequest.Builder ().Build ());
	}
	/// <summary>
	/// Does nothing until InitializeAdmobInterstitial has made the interstitial and it has loaded.
	/// </summary>
	public static void ShowAdmobInterstitial () {
		if (interstitial != null && interstitial.IsLoaded ()) {
			interstitial.Show ();
		}
	}
	public static void ShowChartboost () {
		Chartboost.showInterstitial (CBLocation.Default);
	}
	public static void ShowUnityAd () {
		if (Advertisement.IsReady ()) {
			Advertisement.Show ();
		}
	}
	public static void RateUs () {
		Application.OpenURL ("market://details?id=" + Application.identifier);
	}
}
