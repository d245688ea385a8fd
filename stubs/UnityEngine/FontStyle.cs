// Stand-in for Unity's FontStyle (Unity is not on this machine): the type alone, as a node value.
namespace UnityEngine
{
    /// <summary>
    /// Unity's FontStyle setting.
    /// </summary>
    public enum FontStyle
    {
    }
}
