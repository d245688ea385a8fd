// Stand-in for Unity's Rect (Unity is not on this machine): the type alone, as a node value.
namespace UnityEngine
{
    /// <summary>
    /// Unity's Rect value.
    /// </summary>
    public struct Rect
    {
    }
}
