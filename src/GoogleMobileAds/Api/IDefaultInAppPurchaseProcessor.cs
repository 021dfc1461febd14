/*
 * Supplies an Android public key, validates SKUs, and receives completed purchase results.
 */
namespace GoogleMobileAds.Api
{
	public interface IDefaultInAppPurchaseProcessor
	{
		string AndroidPublicKey { get; }

		void ProcessCompletedInAppPurchase(IInAppPurchaseResult result);

		bool IsValidPurchase(string sku);
	}
}
