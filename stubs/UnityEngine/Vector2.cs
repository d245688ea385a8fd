// Stand-in for Unity's Vector2 (Unity is not on this machine): the type alone, as a node value.
namespace UnityEngine
{
    /// <summary>
    /// Unity's Vector2 value.
    /// </summary>
    public struct Vector2
    {
    }
}
