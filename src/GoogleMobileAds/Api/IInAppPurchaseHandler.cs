namespace GoogleMobileAds.Api
{
    /// <summary>
    /// Defines methods for handling in app purchases that occur within your ad.
    /// </summary>
    public interface IInAppPurchaseHandler {

        /// <summary>
        /// Called when the in-app purchase process has completed. If you call
        /// <see cref="IInAppPurchaseResult.FinishPurchase"/> on the result within this method
        /// the ad experience will continue.
        /// 
        /// <para>
        /// Do not leave this method until the payment and transaction have been confirmed.
        /// </para>
        /// </summary>
        /// <param name="result">the result of the purchase</param>
        void OnInAppPurchaseFinished(IInAppPurchaseResult result);

        /// <summary>
        /// This method is called immediately prior to a purchase attempt.
        /// When <c>true</c> is returned the purchase flow continues. When <c>false</c>
        /// is returned an error is report and the item cannot be purchased.
        /// </summary>
        /// <param name="sku">The sku being verified.</param>
        /// <returns><c>true</c> to continue the purchase, <c>false</c> otherwise.</returns>
        bool IsValidPurchase(string sku);

        /// <summary>
        /// Android Only. The Base 64 encoded RSA public key.
        /// </summary>
        /// <value>Base 64 encoded RSA public key</value>
        string AndroidPublicKey { get; }
    }

}
