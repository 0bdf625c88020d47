// Stand-in for the Unity engine and Unity Ads: only the members that src/ calls, with no engine or network behind them.
using System;

namespace UnityEngine
{
	public class Object
	{
		public static void DontDestroyOnLoad(Object target)
		{
		}

		public static void Destroy(Object obj)
		{
		}
	}

	public class GameObject : Object
	{
	}

	public class MonoBehaviour : Object
	{
		public GameObject gameObject { get; } = new GameObject();
	}
}

namespace UnityEngine.Advertisements
{
	public static class Advertisement
	{
		public static bool isInitialized { get; private set; }

		public static void Initialize(string gameId, bool testMode)
		{
			isInitialized = true;
		}

		public static void Show()
		{
			Console.WriteLine("Unity Ads video shown");
		}
	}
}
