/*
 * Each frame shows at most one interstitial, taking the first raised PlayerCar_Script flag in the
 * order Leadbolt, Heyzap, Chartboost, each at most once per instance. When none is shown, the
 * banner is shown or hidden to match the banner flag.
 */
using UnityEngine;

public class gamePlayAds : MonoBehaviour {
	public bool show_ads;
	public bool show_ads2;
	public bool show_ads3;
	// Use this for initialization
	void Start () {
		show_ads = true;
		show_ads2 = true;
		show_ads3 = true;
	}
	
	// Update is called once per frame
	void Update () {
		if(PlayerCar_Script.ads_bool3 && show_ads3)
		{
			AdsManager.ShowLeadboltInterstial();
			show_ads3 = false;
		}
		
		else if(PlayerCar_Script.ads_bool && show_ads)
		{
			AdsManager.ShowHeyzapInterstitial();
			show_ads = false;
		}
		
	
		else if(PlayerCar_Script.ads_bool2 && show_ads2)
		{
			AdsManager.ShowChartboostInterstitial();
			show_ads2 = false;
		}
		
		else if(PlayerCar_Script.banner)
		{
			AdsManager.ShowBanner();
		}
		
		else if(!PlayerCar_Script.banner)
		{
			AdsManager.HideBanner();
		}
	}
}
