// Stand-in for Unity's Vector3 (Unity is not on this machine): the type alone, as a node value.
namespace UnityEngine
{
    /// <summary>
    /// Unity's Vector3 value.
    /// </summary>
    public struct Vector3
    {
    }
}
