/*
 * Banner operations a platform client provides: create a view from an ad unit, size and position,
 * load a request, and show, hide or destroy the view.
 */
using UnityEngine;
using GoogleMobileAds;
using GoogleMobileAds.Api;

namespace GoogleMobileAds.Common
{
	internal interface IGoogleMobileAdsBannerClient
    {
        void CreateBannerView(string adUnitId, AdSize adSize, AdPosition position);

        void LoadAd(AdRequest request);

        void ShowBannerView();
        void HideBannerView();

        void DestroyBannerView();
    }
}
