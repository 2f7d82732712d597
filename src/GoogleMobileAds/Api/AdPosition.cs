/*
 * Screen placements a banner ad can take: top or bottom edge, or a corner.
 */
namespace GoogleMobileAds.Api {
    public enum AdPosition {
        Top, Bottom, TopLeft, TopRight, BottomLeft, BottomRight
    }
}
