/*
 * Enumerates native ad formats, and CustomTemplate is its only, default member.
 */
namespace GoogleMobileAds.Api
{
	public enum NativeAdType
	{
		CustomTemplate
	}
}
