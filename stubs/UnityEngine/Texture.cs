// Stand-in for Unity's Texture asset (Unity is not on this machine): the type alone, as a node value.
namespace UnityEngine
{
    /// <summary>
    /// A texture asset.
    /// </summary>
    public class Texture
    {
    }
}
