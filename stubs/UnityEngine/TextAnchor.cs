// Stand-in for Unity's TextAnchor (Unity is not on this machine): the type alone, as a node value.
namespace UnityEngine
{
    /// <summary>
    /// Unity's TextAnchor setting.
    /// </summary>
    public enum TextAnchor
    {
    }
}
