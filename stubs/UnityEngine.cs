// A plain stand-in for the Unity engine: only what the game's scripts and the example call.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
    public class SerializeField : Attribute
    {
    }

    public struct Quaternion
    {
        public static Quaternion identity;
    }

    public struct Vector3
    {
        public static Vector3 zero;
        public float x, y, z;

        public Vector3(float x, float y, float z) => (this.x, this.y, this.z) = (x, y, z);
    }

    public class Object
    {
        public static GameObject Instantiate(GameObject original, Vector3 position, Quaternion rotation)
        {
            var copy = new GameObject { tag = original.tag };
            copy.transform.position = position;
            original.components.ForEach(c => copy.AddComponent((Component)c.MemberwiseClone()));
            return copy;
        }

        /// <summary>
        /// Removes the object at once; Unity defers destruction to the end of the current frame.
        /// </summary>
        public static void Destroy(GameObject obj) => GameObject.all.Remove(obj);
    }

    public class GameObject : Object
    {
        // The scene's objects.
        public static List<GameObject> all = new List<GameObject>();
        public List<Component> components = new List<Component>();
        public Transform transform;
        public string tag;
        public bool activeSelf = true;

        public GameObject()
        {
            transform = new Transform { gameObject = this };
            all.Add(this);
        }

        public void SetActive(bool value) => activeSelf = value;

        public T AddComponent<T>(T component = null) where T : Component, new()
        {
            component ??= new T();
            component.gameObject = this;
            components.Add(component);
            return component;
        }

        public T GetComponent<T>() => components.OfType<T>().FirstOrDefault();

        // Calls that method on each component, private ones too.
        public void SendMessage(string methodName, params object[] args)
        {
            foreach (var component in components.ToList())
            {
                var flags = BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic;
                component.GetType().GetMethod(methodName, flags)?.Invoke(component, args);
            }
        }
    }

    public class Component : Object
    {
        public GameObject gameObject;
        public Transform transform => gameObject.transform;
        public string tag => gameObject.tag;
    }

    public class Transform : Component
    {
        public Transform parent;
        public Vector3 position;
    }

    public class MonoBehaviour : Component
    {
    }

    public class Collider : Component
    {
    }

    public class Rigidbody : Component
    {
        public bool useGravity = true;
        public bool isKinematic;
        // Spent by the example's physics.
        public Vector3 force;

        /// <summary>
        /// Only adds to force; unlike Unity, nothing here moves the body, so the example's Jump
        /// does that itself.
        /// </summary>
        public void AddForce(float x, float y, float z) => force = new Vector3(force.x + x, force.y + y, force.z + z);
    }

    public static class Time
    {
        /// <summary>
        /// A fixed step, where Unity's varies from frame to frame.
        /// </summary>
        public static float deltaTime = 1f / 64;
    }

    public static class Debug
    {
        public static void Log(object message) => Console.WriteLine(message);
    }

    public static class Input
    {
        // Held now and in the frame before: "space", "mouse 0".
        public static string[] held = { }, before = held;

        public static bool GetKey(string name) => held.Contains(name);
        public static bool GetKeyDown(string name) => GetKey(name) && !before.Contains(name);
        public static bool GetKeyUp(string name) => !GetKey(name) && before.Contains(name);
        public static bool GetMouseButton(int button) => GetKey("mouse " + button);
        public static bool GetMouseButtonDown(int button) => GetKeyDown("mouse " + button);
        public static bool GetMouseButtonUp(int button) => GetKeyUp("mouse " + button);
    }
}

namespace UnityEngine.UI
{
    public class Image : Component
    {
        public float fillAmount;
    }

    public class Text : Component
    {
        public string text;
    }
}

namespace UnityEngine.SceneManagement
{
    public struct Scene
    {
        public int buildIndex;
    }

    public static class SceneManager
    {
        // The example's one scene, build index 0.
        public static Action build;

        public static Scene GetActiveScene() => new Scene();

        /// <summary>
        /// Loads at once and synchronously, unlike Unity, which finishes the load in the next
        /// frame.
        /// </summary>
        public static void LoadScene(int buildIndex)
        {
            GameObject.all.Clear();
            build();
            GameObject.all.ToList().ForEach(o => o.SendMessage("Start"));
        }
    }
}
