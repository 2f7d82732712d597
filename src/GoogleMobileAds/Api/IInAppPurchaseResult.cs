namespace GoogleMobileAds.Api
{
    /// <summary>
    /// Represents the result of an in-app purchase request.
    /// </summary>
    public interface IInAppPurchaseResult {

        /// <summary>
        /// Call this method to finish the in-app purchase flow.
        /// </summary>
        void FinishPurchase();

        /// <summary>
        /// Gets the sku or product ID of the item being purchased.
        /// </summary>
        string ProductId { get; }
    }
}
