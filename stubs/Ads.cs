// Stand-ins for the ad SDKs (Google Mobile Ads, Unity Ads, Chartboost): nothing is fetched or shown;
// each call prints what it would do and keeps the state that a caller can read back.
using System;

namespace GoogleMobileAds.Api
{
	public enum AdPosition { Top, Bottom }

	public class AdSize
	{
		public static readonly AdSize SmartBanner = new AdSize();
	}

	public class AdRequest
	{
		public bool childDirected;

		public class Builder
		{
			bool childDirected;
			public Builder TagForChildDirectedTreatment(bool tag) { childDirected = tag; return this; }
			public AdRequest Build() => new AdRequest { childDirected = childDirected };
		}
	}

	public class BannerView
	{
		public readonly AdPosition position;
		public AdRequest request;
		public bool shown;

		/// <summary>
		/// The ad unit id and size are dropped here; a Google Mobile Ads banner uses them to
		/// request its ad.
		/// </summary>
		public BannerView(string adUnitId, AdSize size, AdPosition position) { this.position = position; }
		public void LoadAd(AdRequest request) => this.request = request;
		public void Show() { shown = true; Console.WriteLine("[AdMob] banner shown at " + position); }
		public void Hide() { shown = false; Console.WriteLine("[AdMob] banner hidden"); }
	}

	public class InterstitialAd
	{
		public readonly string adUnitId;
		public AdRequest request;
		public bool shown;

		public InterstitialAd(string adUnitId) { this.adUnitId = adUnitId; }
		public void LoadAd(AdRequest request) => this.request = request;
		public void Show() { shown = true; Console.WriteLine("[AdMob] interstitial " + adUnitId + " shown"); }
	}
}

namespace UnityEngine.Advertisements
{
	public static class Advertisement
	{
		public static bool isSupported = true, initialized, shown;
		public static string gameId;

		/// <summary>
		/// Initialization completes at once here, while Unity Ads initializes asynchronously.
		/// </summary>
		public static void Initialize(string gameId) { initialized = true; Advertisement.gameId = gameId; Console.WriteLine("[Unity Ads] initialized with " + gameId); }
		public static bool IsReady() => initialized && !string.IsNullOrEmpty(gameId);
		public static void Show() { shown = true; Console.WriteLine("[Unity Ads] ad shown"); }
	}
}

namespace ChartboostSDK
{
	public class CBLocation
	{
		public static readonly CBLocation Default = new CBLocation();
	}

	public static class Chartboost
	{
		public static bool cached;
		public static void cacheInterstitial(CBLocation location) { cached = true; Console.WriteLine("[Chartboost] interstitial cached"); }
		public static void showInterstitial(CBLocation location) => Console.WriteLine("[Chartboost] interstitial shown");
	}
}
