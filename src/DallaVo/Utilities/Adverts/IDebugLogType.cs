namespace DallaVo.Utilities.Adverts
{
    /// <summary>
    /// Marks a class whose debug logging can be told apart by type.
    /// </summary>
    public interface IDebugLogType
    {
    }
}
