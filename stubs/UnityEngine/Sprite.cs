// Stand-in for Unity's Sprite asset (Unity is not on this machine): the type alone, as a node value.
namespace UnityEngine
{
    /// <summary>
    /// A sprite asset.
    /// </summary>
    public class Sprite
    {
    }
}
