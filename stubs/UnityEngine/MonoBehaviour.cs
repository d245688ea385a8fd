// Stand-in for Unity's MonoBehaviour (Unity is not on this machine): the coroutine calls the
// project makes. Lifecycle messages and Update come from UnityHost.PlayFrame.
using System.Collections;

namespace UnityEngine
{
    /// <summary>
    /// Base of the project's components.
    /// </summary>
    public class MonoBehaviour
    {
        /// <summary>
        /// Runs the routine up to its first yield now; UnityHost.PlayFrame steps it on later frames.
        /// </summary>
        public Coroutine StartCoroutine(IEnumerator routine)
        {
            return UnityHost.StartCoroutine(routine);
        }

        public void StopCoroutine(Coroutine routine)
        {
            UnityHost.StopCoroutine(routine);
        }
    }
}
