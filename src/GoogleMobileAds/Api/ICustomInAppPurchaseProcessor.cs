namespace GoogleMobileAds.Api
{
		/// <summary>
		/// An interface for processing Custom In-App Purchases. Use this interface to provide a
		/// custom handler for your NativeExpressAdView.
		/// </summary>
		public interface ICustomInAppPurchaseProcessor
		{
				/// <summary>
				/// Process an in app purchase. The purchase will be handled by this implementation.
				/// </summary>
				/// <param name="purchase">Purchase.</param>
				void ProcessInAppPurchase (ICustomInAppPurchase purchase);
		}
}
