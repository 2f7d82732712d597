using GoogleMobileAds.Api;

namespace GoogleMobileAds.Common {
    /// <summary>
    /// Abstraction of the underlying Google Mobile Ads Unity plugin.
    /// </summary>
    internal interface IGoogleMobileAdsInterstitialClient {
        /// <summary>
        /// Initializes an ad view for an interstitial ad.
        /// </summary>
        void CreateInterstitialAd(string adUnitId);

        /// <summary>
        /// Loads an ad for display into an ad view.
        /// </summary>
        void LoadAd(AdRequest request);

        /// <summary>
        /// Returns whether an interstitial ad has been loaded.
        /// </summary>
        bool IsLoaded();

        /// <summary>
        /// Shows an ad on the ad view.
        /// </summary>
        void ShowInterstitial();

        /// <summary>
        /// Releases any resources used by the ad view.
        /// </summary>
        void DestroyInterstitial();

        /// <summary>
        /// Sets up params for in app purchase flow.
        /// </summary>
        void SetInAppPurchaseParams(IInAppPurchaseListener listener, string androidPublicKey);
    }
}
