/*
 * Keeps one persistent ad controller that serves banner, interstitial and rewarded video ads
 * through Google Mobile Ads, with Unity Ads as a fallback. The first instance to wake starts both
 * SDKs and preloads an interstitial and a rewarded video, while later instances destroy
 * themselves. Each full-screen ad is reloaded after it closes, so another is usually ready for the
 * next show. Callers read rewardGet and rewardInShow to learn whether the last rewarded show
 * granted its reward and whether it is still open.
 */
using System;
using UnityEngine;
using GoogleMobileAds.Api;
using UnityEngine.Advertisements;

public class AdsManager : MonoBehaviour
{
	public string appID = "ca-app-pub-0000000000000000~0000000000";
	public string bannerID = "ca-app-pub-3940256099942544/6300978111";
	public string interstitialID = "ca-app-pub-3940256099942544/1033173712";
	public string rewardID = "ca-app-pub-3940256099942544/5224354917";
	public string gameId = string.Empty;
	
	public bool testAds;

	public AdSize bannerSize = AdSize.SmartBanner;
	public AdPosition bannerPosition = AdPosition.Bottom;		
	
	public static AdsManager instance;
	
	BannerView bannerView;
	InterstitialAd interstitialView;
	RewardBasedVideoAd rewardView;

	public bool rewardGet ;
	public bool rewardInShow ;

	/// <summary>
	/// A duplicate from a reloaded scene is destroyed here, so the rewarded handlers are subscribed
	/// only once.
	/// </summary>
	void Awake()
	{
		if(AdsManager.instance == null)
		{
			AdsManager.instance = this;
			DontDestroyOnLoad(this.gameObject);
			Initialize();
		}
		else
			Destroy(this.gameObject);
	}
	
	public void Initialize()
	{
		MobileAds.Initialize(appID);
		// The handlers are attached once to the shared rewarded object, and RequestReward only
		// reloads it.
		rewardView = RewardBasedVideoAd.Instance;
		rewardView.OnAdRewarded += HandleAdRewards;
		rewardView.OnAdClosed += HandleAdRewardClose;
		RequestInterstitial();
		RequestReward();	
		if(!Advertisement.isInitialized)
		{
			Advertisement.Initialize(gameId,testAds);
		}
	}
	
	public void RequestBanner()
	{
		// The old banner is destroyed first, so only one stays on screen.
		if(bannerView != null)
			bannerView.Destroy();
		
		bannerView = new BannerView(bannerID, bannerSize, bannerPosition);		
		bannerView.OnAdFailedToLoad += HandleAdBannerFailed;
		AdRequest bannerRequest = new AdRequest.Builder().Build();
		
		bannerView.LoadAd(bannerRequest);
		
		bannerView.Show();
	}
	
	public void HideBanner()
	{
		if(bannerView != null)
			bannerView.Hide();
	}
	
	public void HandleAdBannerFailed(object sender, EventArgs args)
	{
		
	}
	
	public void RequestInterstitial()
	{
		
		if(interstitialView != null)
			interstitialView.Destroy();
		
		interstitialView = new InterstitialAd(interstitialID);
		interstitialView.OnAdClosed += HandleAdInterstitialClose;
		AdRequest interstitialRequest = new AdRequest.Builder().Build();
		
		interstitialView.LoadAd(interstitialRequest);		
	}
	
	public bool isInterstitialReady
	{
		get {return interstitialView.IsLoaded();}
	}
	
	public void ShowInterstitial()
	{
		
		// With no interstitial loaded, a Unity Ads placement is shown instead and a new
		// interstitial starts loading for next time.
		if(interstitialView.IsLoaded())
		{
			interstitialView.Show();			
		}
		else
		{
			Advertisement.Show();
			RequestInterstitial();
		}
	}
	public void HandleAdInterstitialClose(object sender, EventArgs args)
	{
		RequestInterstitial();
	}
	
	public void RequestReward()
	{
		AdRequest request = new AdRequest.Builder().Build();
		// Load the rewarded video ad with the request.
		rewardView.LoadAd(request, rewardID);
		
		
	}
	
	public void HandleAdRewards(object sender, Reward args)
	{
		rewardGet = true;
	}
	
	public void HandleAdRewardClose(object sender, EventArgs args)
	{
		
		rewardInShow = false;
		RequestReward();
	}
	
	public bool isRewardReady
	{
		get {return rewardView.IsLoaded();}
	}
	
	public bool ShowReward()
	{
		if (rewardView.IsLoaded())
		{
			// rewardGet is cleared first, so a true value afterwards comes from this show's reward
			// event.
			rewardGet = false;
			rewardInShow = true;
			rewardView.Show();
			return true;
		}
		// On false, a load is started so that a later call can succeed.
		RequestReward();
		return false;
	}
}
