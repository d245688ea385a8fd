// Stand-in for Unity's Material asset (Unity is not on this machine): the type alone, as a node value.
namespace UnityEngine
{
    /// <summary>
    /// A material asset.
    /// </summary>
    public class Material
    {
    }
}
