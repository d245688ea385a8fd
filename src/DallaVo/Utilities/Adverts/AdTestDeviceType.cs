namespace DallaVo.Utilities.Adverts
{
    /// <summary>
    /// The kind of device id given to AddTestDevice.
    /// </summary>
    public enum AdTestDeviceType
    {
    }
}
