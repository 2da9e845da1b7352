// Stand-ins for the ad services, not the real ones: each call prints what was asked, and no ad is shown.
using System;

public class AdsManager
{
	static AdsManager shared = new AdsManager();

	public static AdsManager SharedObject()
	{
		return shared;
	}

	public void ShowBanner()
	{
		Console.WriteLine("ads: show banner");
	}

	public void HideBanner()
	{
		Console.WriteLine("ads: hide banner");
	}
}

namespace Heyzap
{
	public class HZInterstitialAd
	{
		public static void show()
		{
			Console.WriteLine("ads: show interstitial");
		}
	}
}
