// Stand-in for Unity's Font asset (Unity is not on this machine): its size alone.
namespace UnityEngine
{
    /// <summary>
    /// A font asset.
    /// </summary>
    public class Font
    {
        public int fontSize { get; set; }
    }
}
