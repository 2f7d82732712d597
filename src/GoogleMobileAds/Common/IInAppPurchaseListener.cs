using GoogleMobileAds.Api;

namespace GoogleMobileAds.Common {
    /// <summary>
    /// Defines in-app purchase callbacks.
    /// </summary>
    internal interface IInAppPurchaseListener {
        /// <summary>
        /// Called when an in-app purchase has completed. If you call
        /// <see cref="IInAppPurchaseResult.FinishPurchase"/> within this method the ad
        /// will continue, otherwise the ad intents will be blocked until the method is called.
        /// </summary>
        /// <param name="result">the result of the purchase</param>
        void FireOnInAppPurchaseFinished(IInAppPurchaseResult result);

        /// <summary>
        /// This method is called immediately prior to a purchase attempt.
        /// When <c>true</c> is returned the purchase flow continues. When <c>false</c>
        /// is returned an error is report and the item cannot be purchased.
        /// </summary>
        /// <param name="sku">the sku of the product being purchased</param>
        /// <returns><c>true</c> if the purchase should continue; <c>false</c> otherwise</returns>
        bool FireIsValidPurchase(string sku);
    }
}
