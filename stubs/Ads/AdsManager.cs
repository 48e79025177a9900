// Stand-in for the ads plugin's AdsManager (the banner, and the AdMob, HeyZap, Chartboost and
// Leadbolt interstitials). No ad network is reached: it records what it is asked.
using System.Collections.Generic;

public static class AdsManager
{
	public static bool bannerShown;
	// The interstitials asked, in order.
	public static readonly List<string> asked = new List<string>();

	public static void ShowBanner()
	{
		bannerShown = true;
	}

	public static void HideBanner()
	{
		bannerShown = false;
	}

	public static void ShowAdmobInterstitial()
	{
		asked.Add("Admob");
	}

	public static void ShowHeyzapInterstitial()
	{
		asked.Add("Heyzap");
	}

	public static void ShowChartboostInterstitial()
	{
		asked.Add("Chartboost");
	}

	public static void ShowLeadboltInterstial()
	{
		asked.Add("Leadbolt");
	}
}
