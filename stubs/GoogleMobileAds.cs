// Stand-in for the Google Mobile Ads SDK: only the members that src/ calls. No network: an ad with an
// ad unit id loads at once, and showing one writes a line of what the player would see, who closes it at once.
using System;

namespace GoogleMobileAds.Api
{
	public static class MobileAds
	{
		public static void Initialize(string appId)
		{
		}
	}

	public class AdSize
	{
		public static readonly AdSize SmartBanner = new AdSize();
	}

	public enum AdPosition
	{
		Bottom
	}

	public class AdRequest
	{
		public class Builder
		{
			public AdRequest Build()
			{
				return new AdRequest();
			}
		}
	}

	public class Reward : EventArgs
	{
	}

	public class BannerView
	{
		string adUnitId;

		// Never raised: a stand-in banner always loads.
		public event EventHandler<EventArgs> OnAdFailedToLoad { add { } remove { } }

		public BannerView(string adUnitId, AdSize adSize, AdPosition position)
		{
			this.adUnitId = adUnitId;
		}

		public void LoadAd(AdRequest request)
		{
		}

		public void Show()
		{
			Console.WriteLine("banner shown: " + adUnitId);
		}

		public void Hide()
		{
			Console.WriteLine("banner hidden: " + adUnitId);
		}

		public void Destroy()
		{
		}
	}

	public class InterstitialAd
	{
		string adUnitId;
		bool loaded;

		public event EventHandler<EventArgs> OnAdClosed;

		public InterstitialAd(string adUnitId)
		{
			this.adUnitId = adUnitId;
		}

		public void LoadAd(AdRequest request)
		{
			loaded = !string.IsNullOrEmpty(adUnitId);
		}

		public bool IsLoaded()
		{
			return loaded;
		}

		public void Show()
		{
			Console.WriteLine("interstitial shown: " + adUnitId);
			loaded = false;
			OnAdClosed?.Invoke(this, EventArgs.Empty);
		}

		public void Destroy()
		{
		}
	}

	public class RewardBasedVideoAd
	{
		public static RewardBasedVideoAd Instance { get; } = new RewardBasedVideoAd();

		// The ad unit id of the loaded video; empty or null when none is loaded.
		string adUnitId;

		public event EventHandler<Reward> OnAdRewarded;
		public event EventHandler<EventArgs> OnAdClosed;

		public void LoadAd(AdRequest request, string adUnitId)
		{
			this.adUnitId = adUnitId;
		}

		public bool IsLoaded()
		{
			return !string.IsNullOrEmpty(adUnitId);
		}

		public void Show()
		{
			Console.WriteLine("rewarded video shown: " + adUnitId);
			adUnitId = null;
			OnAdRewarded?.Invoke(this, new Reward());
			OnAdClosed?.Invoke(this, EventArgs.Empty);
		}
	}
}
