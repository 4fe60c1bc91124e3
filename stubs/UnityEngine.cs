// Stand-in for the Unity engine, which can't run here: only the members that src/ and example/ call.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
    public class MonoBehaviour
    {
    }

    public class GameObject
    {
        private static readonly Dictionary<string, GameObject> scene = new();
        private readonly List<MonoBehaviour> components = new();

        public GameObject(string name)
        {
            scene[name] = this;
        }

        public static GameObject Find(string name)
        {
            scene.TryGetValue(name, out var found);
            return found;
        }

        public T AddComponent<T>() where T : MonoBehaviour, new()
        {
            var component = new T();
            components.Add(component);
            return component;
        }

        public T GetComponent<T>()
        {
            return components.OfType<T>().FirstOrDefault();
        }

        /// <summary>
        /// A method that no component has is silently skipped in this stub, unlike Unity, which
        /// logs an error that the message has no receiver.
        /// </summary>
        public void SendMessage(string methodName)
        {
            foreach (var component in components)
            {
                var method = component.GetType().GetMethod(methodName, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
                method?.Invoke(component, null);
            }
        }
    }

    public static class Debug
    {
        public static void Log(object message)
        {
            Console.WriteLine(message);
        }

        public static void LogError(object message)
        {
            Console.Error.WriteLine(message);
        }
    }
}

namespace UnityEngine.UI
{
    public class Text
    {
        public string text;
    }
}
