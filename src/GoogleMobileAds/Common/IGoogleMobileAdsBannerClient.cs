using GoogleMobileAds.Api;

namespace GoogleMobileAds.Common {
    /// <summary>
    /// Abstraction of the underlying Google Mobile Ads Unity plugin.
    /// </summary>
    internal interface IGoogleMobileAdsBannerClient {
        /// <summary>
        /// Initializes an ad view for a banner ad.
        /// </summary>
        void CreateBannerView(string adUnitId, AdSize adSize, AdPosition position);

        /// <summary>
        /// Loads an ad for display into an ad view.
        /// </summary>
        void LoadAd(AdRequest request);

        /// <summary>
        /// Shows an ad on the ad view.
        /// </summary>
        void ShowBannerView();

        /// <summary>
        /// Hides an ad on the ad view.
        /// </summary>
        void HideBannerView();

        /// <summary>
        /// Releases any resources used by the ad view.
        /// </summary>
        void DestroyBannerView();
    };
}
