// The engine's part and no more: sets the component's fields as Unity's Inspector would, wakes it as
// Unity does, then passes typed commands to it.
using System;
using System.Reflection;

public static class Program
{
	public static AdsManager Start(params string[] fields)
	{
		AdsManager manager = new AdsManager();
		foreach (string field in fields)
		{
			string[] pair = field.Split('=', 2);
			FieldInfo info = typeof(AdsManager).GetField(pair[0]);
			info.SetValue(manager, Convert.ChangeType(pair[1], info.FieldType));
		}
		typeof(AdsManager).GetMethod("Awake", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(manager, null);
		return manager;
	}

	public static void Main(string[] args)
	{
		AdsManager manager = Start(args);
		string line;
		while ((line = Console.ReadLine()) != null)
		{
			if (line == "banner")
				manager.RequestBanner();
			else if (line == "hide")
				manager.HideBanner();
			else if (line == "interstitial")
				manager.ShowInterstitial();
			else if (line == "reward")
				Console.WriteLine("reward shown: " + manager.ShowReward() + ", rewardGet: " + manager.rewardGet);
			else
				Console.WriteLine("commands: banner, hide, interstitial, reward");
		}
	}
}
