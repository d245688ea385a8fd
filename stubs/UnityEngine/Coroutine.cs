// Stand-in for Unity's Coroutine (Unity is not on this machine): a running routine's handle.
using System.Collections;

namespace UnityEngine
{
    /// <summary>
    /// The handle StartCoroutine gives back, and StopCoroutine takes.
    /// </summary>
    public class Coroutine
    {
        internal readonly IEnumerator Routine;

        internal Coroutine(IEnumerator routine)
        {
            Routine = routine;
        }
    }
}
