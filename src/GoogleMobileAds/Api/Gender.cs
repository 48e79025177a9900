/*
 * Gender values for the ads API; Unknown is first, so it is the default.
 */
using UnityEngine;

namespace GoogleMobileAds.Api
{
	public enum Gender
    {
        Unknown,
        Male,
        Female
    }
}
