namespace GoogleMobileAds.Common {
    /// <summary>
    /// Defines events corresponding to the Java AdListener events.
    /// </summary>
    internal interface IAdListener {
        // Called when an ad is loaded.
        void FireAdLoaded();

        // Called when an ad fails to load.
        void FireAdFailedToLoad(string message);

        // Called when an ad opens an overlay that covers the screen.
        void FireAdOpened();

        // Called when an ad removes an overlay that covers the screen.
        void FireAdClosing();

        /// <summary>
        /// Called after the overlay has been removed, following FireAdClosing.
        /// </summary>
        void FireAdClosed();

        // Called when an ad has make the user leave the app, such as by clicking on an ad that
        // launches the Google Play Store.
        void FireAdLeftApplication();
    }
}
