// Stand-ins for the ad SDKs (Google Mobile Ads, Chartboost, Unity Ads): ad services are not rebuilt.
// Each call that the game makes prints one line, and a load succeeds.
using System;

namespace GoogleMobileAds.Api
{
	public class AdRequest
	{
		public class Builder
		{
			public AdRequest Build() { return new AdRequest(); }
		}
	}

	public class AdSize { }
	public class AdFailedToLoadEventArgs : EventArgs { }
	public class CustomNativeEventArgs : EventArgs { }

	public class InterstitialAd
	{
		readonly string adUnitId;
		bool loaded;

		public InterstitialAd(string adUnitId) { this.adUnitId = adUnitId; }

		public void LoadAd(AdRequest request)
		{
			loaded = true;
			Console.WriteLine("AdMob interstitial loaded " + adUnitId);
		}

		public bool IsLoaded() { return loaded; }
		public void Show() { Console.WriteLine("AdMob interstitial shown"); }
	}
}

namespace ChartboostSDK
{
	public class CBLocation
	{
		readonly string place;
		CBLocation(string place) { this.place = place; }
		public static readonly CBLocation Default = new CBLocation("Default");
		public override string ToString() { return place; }
	}

	public static class Chartboost
	{
		public static void showInterstitial(CBLocation location) { Console.WriteLine("Chartboost interstitial shown " + location); }
	}
}

namespace UnityEngine.Advertisements
{
	public static class Advertisement
	{
		public static bool IsReady() { return true; }
		public static void Show() { Console.WriteLine("Unity ad shown"); }
	}
}
