/*
 * Wraps the static AdController calls that load a Leadbolt display ad, and onModuleFailedEvent
 * retries by repeating the same load.
 */
using UnityEngine;

[System.Serializable]
public class LeadboltAd : MonoBehaviour
{
	public LeadboltAd()
	{
	}
	
	public virtual void Start()
	{
	}
	
	public virtual void Update()
	{
	}
	
	public virtual void onModuleFailedEvent()
	{
		loadDisplayAd();
	}
	
	public static void loadDisplayAd()
	{
		AdController.initAdWithSectionId("YOUR_LEADBOLT_SECTION_ID", AdController.TYPE_DISPLAY);
		AdController.loadAdToCache();
		AdController.loadAd();
	}
}
