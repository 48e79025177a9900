// Stand-in for the Leadbolt plugin's AdController. No ad network is reached: it records the
// section and type set and the loads asked.
using System.Collections.Generic;

public static class AdController
{
	public const int TYPE_DISPLAY = 1;
	public static string sectionId;
	public static int type;
	public static readonly List<string> asked = new List<string>();

	public static void initAdWithSectionId(string sectionId, int type)
	{
		AdController.sectionId = sectionId;
		AdController.type = type;
	}

	public static void loadAdToCache()
	{
		asked.Add("loadAdToCache");
	}

	public static void loadAd()
	{
		asked.Add("loadAd");
	}
}
