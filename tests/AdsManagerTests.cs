using System;
using System.IO;
using UnityEngine.Advertisements;
using Xunit;

public class AdsManagerTests
{
	static AdsManager Wake(params string[] fields)
	{
		AdsManager.instance = null;
		return Program.Start(fields);
	}

	static string Output(Action action)
	{
		StringWriter writer = new StringWriter();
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
		AdsManager manager = Wake();
		Assert.Equal($"interstitial shown: {manager.interstitialID}\n", Output(manager.ShowInterstitial));
		Assert.True(manager.isInterstitialReady);
		Assert.Equal("Unity Ads video shown\n", Output(Wake("interstitialID=").ShowInterstitial));
	}

	[Fact]
	public void RewardIsGivenOnlyWhenLoaded()
	{
		AdsManager manager = Wake();
		Assert.True(manager.ShowReward());
		Assert.True(manager.rewardGet && !manager.rewardInShow && manager.isRewardReady);
		Assert.False(Wake("rewardID=").ShowReward());
	}
}
