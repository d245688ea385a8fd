namespace DallaVo.Utilities.Adverts
{
    /// <summary>
    /// Where on the screen a banner is shown.
    /// </summary>
    public enum BannerPosition
    {
        Top,
        TopLeft,
        TopRight,
        Center,
        Bottom,
        BottomLeft,
        BottomRight,
    }
}
