/*
 * A completed purchase result with a product id and a finish step.
 */
namespace GoogleMobileAds.Api
{
	public interface IInAppPurchaseResult
	{
		void FinishPurchase();

		string ProductId { get; }
	}
}
