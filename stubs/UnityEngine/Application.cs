// Stand-in for Unity's Application (Unity is not on this machine): the player settings the
// project reads, set by whoever plays the host.
namespace UnityEngine
{
    /// <summary>
    /// Facts about the running player.
    /// </summary>
    public static class Application
    {
        public static bool isEditor { get; set; }

        public static string productName { get; set; }
    }
}
