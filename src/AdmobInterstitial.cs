/*
 * Passes the interstitial unit ID to a Java plugin object on Awake, then polls that object every
 * frame and asks it to display the interstitial once it reports one loaded.
 */
using UnityEngine;

[System.Serializable]
public class AdmobInterstitial : MonoBehaviour
{
	private static AdmobInterstitial s_Controller = null;
	private static AndroidJavaObject jo;
	private static int iTime = 0;
	
	public bool bol_;
	
	public static string InterUnit_Id = "YOUR_ADMOB_INTERSTITIAL_UNIT_ID";
	// Use this for initialization
	public virtual void Awake()
	{
		s_Controller = this;
		jo = new AndroidJavaObject("com.example.googleplayplugin.playads");
		//调用Java
		
		
		
		jo.Call("playintads", InterUnit_Id);
		
	}
	
	public AdmobInterstitial()
	{
		bol_ = true;
	}
	
	public virtual void Update()
	{
		
		if(jo.Call<bool>("isInterstitialLoaded"))
		{
			if(bol_ == true)
			{
				// Cleared before the display call so a still-loaded interstitial is not shown
				// again on later frames.
				bol_ = false;
				jo.Call("displayInterstitial");
			}
			
			
		}
	}
	
}
