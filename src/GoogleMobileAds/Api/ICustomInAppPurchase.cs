/*
 * A purchase that exposes its product id and records its outcome.
 */
namespace GoogleMobileAds.Api
{
	public interface ICustomInAppPurchase
	{
		void RecordResolution(PurchaseResolutionType resolution);

		string ProductId { get; }
	}
}
