/*
 * Contract for a platform banner client: create a view from an ad unit ID, size and position, load
 * a request into it, and show, hide or destroy it.
 */
using GoogleMobileAds.Api;
using System;

namespace GoogleMobileAds.Common
{
    internal interface IGoogleMobileAdsBannerClient
    {
        void CreateBannerView(
            String adUnitId,
            AdSize adSize,
            AdPosition position
        );

        void LoadAd(AdRequest request);

        void ShowBannerView();

        void HideBannerView();

        void DestroyBannerView();
    }
}
