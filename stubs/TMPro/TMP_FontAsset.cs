// Stand-in for TextMeshPro's font asset (Unity is not on this machine): the type alone, as a node
// value.
namespace TMPro
{
    /// <summary>
    /// A TextMeshPro font asset.
    /// </summary>
    public class TMP_FontAsset
    {
    }
}
