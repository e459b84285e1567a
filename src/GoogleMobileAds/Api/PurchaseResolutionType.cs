namespace GoogleMobileAds.Api
{
		/// <summary>
		/// This enum lists book keeping records which can be recorded
		/// against In-App Purchases
		/// </summary>
		public enum PurchaseResolutionType
		{
				/// <summary>
				/// Failure is value 0, so an unset resolution reads as Failure.
				/// </summary>
				Failure,
				Success,
				Cancelled,
				InvalidProduct,
		}
}
