namespace GoogleMobileAds.Api
{
    /// <summary>
    /// Represents the horizontal and vertical placement position of an ad.
    /// </summary>
    public enum AdPosition
    {
        /// <summary>
        /// Only top or bottom placement is offered.
        /// </summary>
        Top,
        Bottom
    }
}
