namespace GoogleMobileAds.Api
{
		/// <summary>
		/// Processes completed in app purchases.
		/// </summary>
		public interface IDefaultInAppPurchaseProcessor
		{
				/// <summary>
				/// Process a completed in-app purchase.
				/// </summary>
				/// <param name="result">Result.</param>
				void ProcessCompletedInAppPurchase (IInAppPurchaseResult result);

				/// <summary>
				/// Determines whether given sku is a valid purchase.
				/// </summary>
				/// <returns><c>true</c>, if sku is a valid purchase, <c>false</c> otherwise.</returns>
				/// <param name="sku">Product to be purchased.</param>
				bool IsValidPurchase (string sku);

				/// <summary>
				/// Android Only. Optional that verifies purchases using an Android public key
				/// that is associated with the game in the Google Play Developer console.
				/// </summary>
				/// <value>The android public key.</value>
				string AndroidPublicKey { get; }
		}
}
