namespace GoogleMobileAds.Api
{
		/// <summary>
		/// An interface of methods related to a completed In-App Purchase.
		/// </summary>
		public interface IInAppPurchaseResult
		{
				/// <summary>
				/// Gets the product identifier.
				/// </summary>
				/// <value>The product identifier.</value>
				string ProductId { get; }

				/// <summary>
				/// Finishs the purchase. Call after the purchase has been validated in app.
				/// </summary>
				void FinishPurchase ();
		}
}
