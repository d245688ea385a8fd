// Stand-in for Unity UI's AspectRatioFitter (Unity is not on this machine): its mode type alone,
// as a node value.
namespace UnityEngine.UI
{
    /// <summary>
    /// The layout component whose mode a node stores.
    /// </summary>
    public class AspectRatioFitter
    {
        public enum AspectMode
        {
        }
    }
}
