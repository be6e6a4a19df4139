namespace GoogleMobileAds.Api
{
    /// <summary>
    /// Enumeration listing gender types.
    /// </summary>
    public enum Gender
    {
        /// <summary>
        /// Unknown is listed first, so it is the default value 0.
        /// </summary>
        Unknown,
        Male,
        Female
    }
}
