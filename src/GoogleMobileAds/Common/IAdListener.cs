/*
 * Callbacks that an ad client fires to report loading, failure to load, opening, closing, having
 * closed, and leaving the app.
 */
using UnityEngine;
using GoogleMobileAds;
using GoogleMobileAds.Api;

namespace GoogleMobileAds.Common
{
	internal interface IAdListener
    {
        void FireAdLoaded();
        void FireAdFailedToLoad(string message);
        void FireAdOpened();
        void FireAdClosing();
        void FireAdClosed();
        void FireAdLeftApplication();
    }
}
