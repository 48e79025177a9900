/*
 * Screen edge where a banner ad is placed: top or bottom.
 */
using UnityEngine;

namespace GoogleMobileAds.Api
{
	public enum AdPosition
    {
        Top,
        Bottom
    }
}
