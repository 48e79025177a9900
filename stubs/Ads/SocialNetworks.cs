// Stand-in for the share plugin's SocialNetworks. Nothing is posted: it records what was shared.
public static class SocialNetworks
{
	public static string shared;

	public static void ShareURL(string title, string url)
	{
		shared = title + " " + url;
	}
}
