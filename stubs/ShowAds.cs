// Stand-in for the ad service: it serves no ads. Each call prints one line, and whether the banner shows is kept.
using System;

public static class ShowAds
{
	public static bool bannerShown { get; private set; }

	public static void ShowBanner()
	{
		bannerShown = true;
		Console.WriteLine("ad: banner shown");
	}

	public static void HideBanner()
	{
		bannerShown = false;
		Console.WriteLine("ad: banner hidden");
	}

	public static void ShowInterstitial()
	{
		Console.WriteLine("ad: interstitial asked for");
	}
}
