namespace GoogleMobileAds.Api
{
		/// <summary>
		/// This interface defines an In-App Purchase that was initiated by a custom in-app purchase
		/// ad. These custom ads are configured and specified by the publisher.
		/// </summary>
		public interface ICustomInAppPurchase
		{
				/// <summary>
				/// Gets the product identifier.
				/// </summary>
				/// <value>The product identifier.</value>
				string ProductId { get; }

				/// <summary>
				/// Records the resolution of the product.
				/// </summary>
				/// <param name="resolution">Resolution.</param>
				void RecordResolution (PurchaseResolutionType resolution);
		}
}
