namespace GoogleMobileAds.Api
{
    /// <summary>
    /// Gender coded as defined in the OpenRTB 2.3 spec, section 6.4.
    /// </summary>
    public enum Gender
    {
        /// <summary>
        /// Gender unknown.
        /// </summary>
        Unknown,

        /// <summary>
        /// Male.
        /// </summary>
        Male,

        /// <summary>
        /// Female.
        /// </summary>
        Female,
    }
}
