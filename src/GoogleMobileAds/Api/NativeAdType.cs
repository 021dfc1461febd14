/*
 * Has one member, so CustomTemplate is also the default zero.
 */
namespace GoogleMobileAds.Api
{
	public enum NativeAdType
	{
		CustomTemplate
	}
}
