// The host part of the Unity stand-in (Unity is not on this machine): what the engine does to the
// project's scripts, played by the tests and the example. It fills serialized fields as Unity's
// serializer does and plays frames: lifecycle messages, Update, then coroutines.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
    /// <summary>
    /// Plays the engine for the behaviours and assets of one scene.
    /// </summary>
    public static class UnityHost
    {
        private const BindingFlags InstanceMembers = BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic;

        private static readonly List<MonoBehaviour> starting = new List<MonoBehaviour>();
        private static readonly List<MonoBehaviour> live = new List<MonoBehaviour>();
        private static readonly List<Coroutine> coroutines = new List<Coroutine>();

        /// <summary>
        /// Fills a public or [SerializeField] field, declared on the object's type or a base, as the
        /// serializer does before any lifecycle message.
        /// </summary>
        public static void SetSerializedField(object target, string fieldName, object value)
        {
            for (Type type = target.GetType(); type != null; type = type.BaseType)
            {
                FieldInfo field = type.GetField(fieldName, InstanceMembers | BindingFlags.DeclaredOnly);

                if (field != null && (field.IsPublic || field.IsDefined(typeof(SerializeField), false)))
                {
                    field.SetValue(target, value);

                    return;
                }
            }

            throw new ArgumentException(fieldName + " is not a serialized field of " + target.GetType());
        }

        /// <summary>
        /// One frame: Awake for the components added since the last frame, Update for every live
        /// behaviour, then each coroutine that waited since an earlier frame runs to its next yield.
        /// </summary>
        public static void PlayFrame()
        {
            List<Coroutine> waiting = new List<Coroutine>(coroutines);

            while (starting.Count > 0)
            {
                MonoBehaviour behaviour = starting[0];
                starting.RemoveAt(0);
                live.Add(behaviour);
                SendMessage(behaviour, "Awake");
            }

            foreach (MonoBehaviour behaviour in live.ToArray())
            {
                SendMessage(behaviour, "Update");
            }

            foreach (Coroutine coroutine in waiting)
            {
                if (coroutines.Contains(coroutine) && !coroutine.Routine.MoveNext())
                {
                    coroutines.Remove(coroutine);
                }
            }
        }

        /// <summary>
        /// The player going to or coming back from the background.
        /// </summary>
        public static void PauseApplication(bool paused)
        {
            foreach (MonoBehaviour behaviour in live.ToArray())
            {
                SendMessage(behaviour, "OnApplicationPause", paused);
            }
        }

        /// <summary>
        /// Drops every behaviour and coroutine, as loading a new scene does.
        /// </summary>
        public static void LoadEmptyScene()
        {
            starting.Clear();
            live.Clear();
            coroutines.Clear();
        }

        internal static void Add(MonoBehaviour behaviour)
        {
            starting.Add(behaviour);
        }

        internal static Coroutine StartCoroutine(IEnumerator routine)
        {
            Coroutine coroutine = new Coroutine(routine);

            if (routine.MoveNext())
            {
                coroutines.Add(coroutine);
            }

            return coroutine;
        }

        internal static void StopCoroutine(Coroutine coroutine)
        {
            coroutines.Remove(coroutine);
        }

        private static void SendMessage(MonoBehaviour behaviour, string message, params object[] arguments)
        {
            MethodInfo method = behaviour.GetType().GetMethod(message, InstanceMembers);

            method?.Invoke(behaviour, arguments);
        }
    }
}
