// Stand-in for TextMeshPro's FontStyles (Unity is not on this machine): the type alone, as a node
// value.
namespace TMPro
{
    /// <summary>
    /// TextMeshPro's style flags.
    /// </summary>
    public enum FontStyles
    {
    }
}
