// Stand-ins for the ad services (no ad network here): Google Mobile Ads (GoogleMobileAds.Api) and
// Unity Ads (UnityEngine.Advertisements). A load succeeds at once with a blank test ad, Show only
// records that it was shown, and an interstitial is closed at once after Show.
using System;
using System.Collections.Generic;

namespace GoogleMobileAds.Api
{
	public enum AdPosition { Top, Bottom }

	public class AdSize
	{
		public static readonly AdSize Banner = new AdSize(320, 50);
		public readonly int width, height;
		public AdSize(int width, int height) { this.width = width; this.height = height; }
	}

	public class AdRequest
	{
		public const string TestDeviceSimulator = "SIMULATOR";
		public readonly List<string> testDevices = new List<string>();

		public class Builder
		{
			readonly AdRequest request = new AdRequest();
			public Builder AddTestDevice(string deviceId) { request.testDevices.Add(deviceId); return this; }
			public AdRequest Build() => request;
		}
	}

	public class BannerView
	{
		/// <summary>Not the library's API: the banner made last, for the host to read.</summary>
		public static BannerView last;
		public readonly string adUnitId;
		public readonly AdSize size;
		public readonly AdPosition position;
		public AdRequest loaded;

		public BannerView(string adUnitId, AdSize adSize, AdPosition position)
		{
			this.adUnitId = adUnitId;
			size = adSize;
			this.position = position;
			last = this;
		}

		public void LoadAd(AdRequest request) => loaded = request;
	}

	public class InterstitialAd
	{
		/// <summary>Not the library's API: the interstitial made last, for the host to read.</summary>
		public static InterstitialAd last;
		public int loads, shown;
		bool ready, destroyed;
		public event EventHandler<EventArgs> OnAdClosed;

		public InterstitialAd(string adUnitId) => last = this;

		public void LoadAd(AdRequest request)
		{
			loads++;
			ready = !destroyed;
		}

		public bool IsLoaded() => ready;

		public void Show()
		{
			shown++;
			ready = false;
			OnAdClosed?.Invoke(this, EventArgs.Empty);
		}

		public void Destroy()
		{
			destroyed = true;
			ready = false;
		}
	}
}

namespace UnityEngine.Advertisements
{
	public static class Advertisement
	{
		/// <summary>Not Unity API: how many ads were shown, for the host to read.</summary>
		public static int shown;
		public static bool IsReady() => true;
		public static void Show() => shown++;
	}
}
