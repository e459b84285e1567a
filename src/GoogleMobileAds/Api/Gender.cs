namespace GoogleMobileAds.Api
{
    /**
     * <summary> Gender information for ad targeting. This allows Publishers to specify their
     * user's gender, if it is known, in order to receieve more relevant ads.
     * </summary>
     *
     * <para/><remarks> NOTE:
     * <para/>In addition to using this targeting option, publishers must also comply with
     * specific policy requirements regarding use of sensitive information.
     * <para/>In the European Economic Area (EEA) or when serving ads to a user residing in
     * the EEA, publishers must make certain disclosures to users and to obtain certain
     * consents. For details, please see:
     * <para/>Google's EU user consent policy:
     * https://www.google.com/about/company/user-consent-policy.html
     */
    public enum Gender
    {
        /// <summary>
        /// Unknown is value 0, so it is the default for any unset Gender field. Use it when the
        /// user's gender is not known.
        /// </summary>
        Unknown,
        Male,
        Female,
    }
}
