namespace GoogleMobileAds.Api
{
    /**
     * <summary> Enumeration of supported Native ad formats. </summary>
     */
    public enum NativeAdType
    {
        /// <summary>
        /// The only format, so it is also the default value.
        /// </summary>
        CustomTemplate,
    }
}
