// Stand-in for Unity's Color (Unity is not on this machine): the type alone, as a node value.
namespace UnityEngine
{
    /// <summary>
    /// Unity's Color value.
    /// </summary>
    public struct Color
    {
    }
}
