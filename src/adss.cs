using UnityEngine;

/// <summary>
/// Runs ad calls by scene build index: index 0 shows ads, index 1 hides the banner, other scenes do
/// nothing.
/// </summary>
public class adss : MonoBehaviour {

	// Use this for initialization
	void Start () {
		//Ads

		if (Application.loadedLevel == 0) {
			
			AdsManager.ShowBanner();

			AdsManager.ShowAdmobInterstitial();
		}

		if (Application.loadedLevel == 1) {
	
			AdsManager.HideBanner();

		}

	}
	
	// Update is called once per frame
	void Update () {

	}
		

	/// <summary>
	/// Private and never called here, so it only runs when invoked by name, such as from a UI
	/// event.
	/// </summary>
	void share(){
	
		SocialNetworks.ShareURL ("Toon Racing Feat","https://play.google.com/store/apps/details?id=com.example.toon.racing.feat");

	}
}
