/*
 * On Start, asks LeadboltAd to set up, cache and load a display ad.
 */
using UnityEngine;
[System.Serializable]
public class CallLeadbolt : MonoBehaviour
{
	public CallLeadbolt()
	{
	}
	
	public virtual void Start()
	{
		LeadboltAd.loadDisplayAd();
	}
	
	public virtual void Update()
	{
	}
}
