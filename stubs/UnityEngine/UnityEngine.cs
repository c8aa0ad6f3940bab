// A plain stand-in for the Unity engine, with only the members that src/ and example/ call.
// There is no sound device: each AudioSource call prints what it does, and Debug its message.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
    public class Object
    {
        public string name;

        /// <summary>
        /// Only a null reference gives false here, while Unity's operator also gives false for a
        /// destroyed object.
        /// </summary>
        public static implicit operator bool(Object obj)
        {
            return obj != null;
        }
    }

    public class Component : Object
    {
        public GameObject gameObject;
    }

    public class MonoBehaviour : Component
    {
    }

    public class GameObject : Object
    {
        internal static readonly List<GameObject> Scene = new List<GameObject>();
        private readonly List<Component> _components = new List<Component>();

        public string tag;

        public GameObject(string name)
        {
            this.name = name;
            Scene.Add(this);
        }

        public GameObject gameObject
        {
            get { return this; }
        }

        public T AddComponent<T>() where T : Component, new()
        {
            var component = new T { name = name, gameObject = this };
            _components.Add(component);
            return component;
        }

        public T GetComponent<T>() where T : Component
        {
            return (T)_components.Find(c => c is T);
        }

        public static GameObject Find(string name)
        {
            return Scene.Find(o => o.name == name);
        }

        /// <summary>
        /// A tag that is not defined gives null in this stub, unlike Unity, which throws.
        /// </summary>
        public static GameObject FindWithTag(string tag)
        {
            return Scene.Find(o => o.tag == tag);
        }
    }

    public static class Application
    {
        public static string loadedLevelName { get; private set; }

        public static void LoadLevel(string name)
        {
            GameObject.Scene.Clear();
            loadedLevelName = name;
        }
    }

    public static class Resources
    {
        /// <summary>
        /// Always returns a new clip named after the path, even where Unity would return null
        /// because no asset is there.
        /// </summary>
        public static T Load<T>(string path) where T : Object, new()
        {
            return new T { name = path };
        }
    }

    public class AudioClip : Object
    {
    }

    public struct Vector3
    {
        public float x, y, z;

        public Vector3(float x, float y, float z)
        {
            this.x = x;
            this.y = y;
            this.z = z;
        }
    }

    public class AudioSource : Component
    {
        public AudioClip clip;

        public void Play()
        {
            Write("plays " + clip?.name);
        }

        public void PlayDelayed(float delay)
        {
            Write("plays " + clip?.name + " after " + delay + " s");
        }

        public void Stop()
        {
            Write("stops " + clip?.name);
        }

        public void PlayOneShot(AudioClip clip)
        {
            Write("plays " + clip?.name + " once");
        }

        public static void PlayClipAtPoint(AudioClip clip, Vector3 position)
        {
            Console.WriteLine("A new source at ({0}, {1}, {2}) plays {3}", position.x, position.y, position.z, clip?.name);
        }

        private void Write(string what)
        {
            Console.WriteLine(name + " source " + what);
        }
    }

    public static class Debug
    {
        public static void LogWarning(object message)
        {
            Console.WriteLine("Warning: " + message);
        }

        public static void LogError(object message)
        {
            Console.WriteLine("Error: " + message);
        }
    }
}
