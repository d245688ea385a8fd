// Stand-in for Unity's ScriptableObject (Unity is not on this machine): a data asset's base.
namespace UnityEngine
{
    /// <summary>
    /// Base of data assets; UnityHost.SetSerializedField fills their fields.
    /// </summary>
    public class ScriptableObject
    {
    }
}
