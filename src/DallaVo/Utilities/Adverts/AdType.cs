namespace DallaVo.Utilities.Adverts
{
    /// <summary>
    /// The kinds of advert a platform can show.
    /// </summary>
    public enum AdType
    {
        Banner,
        Interstitial,
        VideoReward,
    }
}
