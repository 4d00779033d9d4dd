namespace GoogleMobileAds.Api
{
    // Represents the type of ad a NativeAd represents.
    public enum NativeAdType
    {
        /// <summary>
        /// The only member, value 0, so every default NativeAdType is CustomTemplate.
        /// </summary>
        CustomTemplate
    }
}
