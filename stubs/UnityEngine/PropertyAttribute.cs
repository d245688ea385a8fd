// Stand-in for Unity's PropertyAttribute (Unity is not on this machine).
using System;

namespace UnityEngine
{
    /// <summary>
    /// Base of the attributes that change how the inspector draws a field.
    /// </summary>
    [AttributeUsage(AttributeTargets.Field)]
    public abstract class PropertyAttribute : Attribute
    {
    }
}
