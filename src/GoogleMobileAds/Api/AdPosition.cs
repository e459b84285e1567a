namespace GoogleMobileAds.Api
{
    /**
     * <summary> Predefined positions where ad can be placed on the Unity canvas.</summary>
     */
    public enum AdPosition
    {
        /// <summary>
        /// Fixed anchors. Use the x, y banner overload for exact placement.
        /// </summary>
        Top,
        Bottom,
        TopLeft,
        TopRight,
        BottomLeft,
        BottomRight,
        Center,
    }
}
