// Stand-in for the ironSource SDK's banner position (the SDK is not on this machine).
/// <summary>
/// Where the SDK places a banner.
/// </summary>
public enum IronSourceBannerPosition
{
    TOP,
    BOTTOM,
}
