// Stand-in for Unity's SerializeField (Unity is not on this machine).
using System;

namespace UnityEngine
{
    /// <summary>
    /// Marks a private field that the serializer fills.
    /// </summary>
    [AttributeUsage(AttributeTargets.Field)]
    public class SerializeField : Attribute
    {
    }
}
