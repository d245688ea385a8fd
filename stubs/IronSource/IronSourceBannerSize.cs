// Stand-in for the ironSource SDK's banner size (the SDK is not on this machine).
/// <summary>
/// The size of banner the SDK loads.
/// </summary>
public enum IronSourceBannerSize
{
    BANNER,
}
