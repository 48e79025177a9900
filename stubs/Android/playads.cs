// Stand-in for the Android ad plugin com.example.googleplayplugin.playads, reached through
// AndroidJavaObject. No ad network is reached: it records the interstitial asked for and shown.
namespace com.example.googleplayplugin
{
	public class playads
	{
		public static string requested;
		public static int shown;

		public void playintads(string unitId)
		{
			requested = unitId;
		}

		public bool isInterstitialLoaded()
		{
			return requested != null;
		}

		public void displayInterstitial()
		{
			shown++;
		}
	}
}
