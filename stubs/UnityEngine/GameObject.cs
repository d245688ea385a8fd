// Stand-in for Unity's GameObject (Unity is not on this machine): a holder of components.
namespace UnityEngine
{
    /// <summary>
    /// A scene object; its components are started by the next UnityHost.PlayFrame.
    /// </summary>
    public class GameObject
    {
        public T AddComponent<T>() where T : MonoBehaviour, new()
        {
            T component = new T();
            UnityHost.Add(component);

            return component;
        }
    }
}
