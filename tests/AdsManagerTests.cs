using System;
using System.IO;
using UnityEngine.Advertisements;
using Xunit;

public class AdsManagerTests
{
	static AdsManager Wake(params string[] fields)
	{
		// Clears the static instance so each test wakes a fresh manager as the first one.
		AdsManager.instance = null;
		return Program.Start(fields);
	}

	static string Output(Action action)
	{
		StringWriter writer = new StringWriter();
		// Console output is redirected and left that way; each call compares only its own writer's
		// text.
		Console.SetOut(writer);
		action();
		return writer.ToString();
	}

	[Fact]
	public void StartLoadsAdsAndKeepsTheFirstManager()
	{
		AdsManager first = Wake();
		Program.Start();
		Assert.Same(first, AdsManager.instance);
		Assert.True(first.isInterstitialReady && first.isRewardReady && Advertisement.isInitialized);
	}

	[Fact]
	public void BannerIsShownAndHidden()
	{
		AdsManager manager = Wake();
		Assert.Empty(Output(manager.HideBanner));
		string id = manager.bannerID;
		Assert.Equal($"banner shown: {id}\nbanner hidden: {id}\n", Output(() => { manager.RequestBanner(); manager.HideBanner(); }));
	}

	[Fact]
	public void InterstitialIsReloadedAndFallsBackToUnityAds()
	{
		// An empty interstitialID makes the stub load nothing, so the first show falls back to
		// Unity Ads; the reload then uses "id".
		AdsManager manager = Wake("interstitialID=");
		manager.interstitialID = "id";
		Assert.Equal("Unity Ads video shown\n", Output(manager.ShowInterstitial));
		Assert.Equal("interstitial shown: id\n", Output(manager.ShowInterstitial));
		Assert.True(manager.isInterstitialReady);
	}

	[Fact]
	public void RewardIsGivenOnlyWhenLoaded()
	{
		// With an empty rewardID nothing loads, so the first ShowReward returns false.
		AdsManager manager = Wake("rewardID=");
		manager.rewardID = "id";
		Assert.False(manager.ShowReward());
		Assert.True(manager.ShowReward());
		Assert.True(manager.rewardGet && !manager.rewardInShow && manager.isRewardReady);
	}
}
