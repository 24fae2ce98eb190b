// A plain stand-in for the Unity engine, which cannot run here: only the members that the scripts in
// src/ call, and the engine's own part that makes them run (Engine.Frame: Start and Update, gravity,
// trigger entries). It is not Unity and renders nothing.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
    public struct Vector3
    {
        public float x, y, z;
        public Vector3(float x, float y, float z) { this.x = x; this.y = y; this.z = z; }
        public static Vector3 forward => new Vector3(0, 0, 1);
        public static Vector3 back => new Vector3(0, 0, -1);
        public static Vector3 right => new Vector3(1, 0, 0);
        public static Vector3 left => new Vector3(-1, 0, 0);
        public Vector3 normalized
        {
            get { float length = MathF.Sqrt(x * x + y * y + z * z); return length > 1e-5f ? this * (1 / length) : default; }
        }
        public static Vector3 operator +(Vector3 a, Vector3 b) => new Vector3(a.x + b.x, a.y + b.y, a.z + b.z);
        public static Vector3 operator -(Vector3 a, Vector3 b) => new Vector3(a.x - b.x, a.y - b.y, a.z - b.z);
        public static Vector3 operator *(Vector3 a, float d) => new Vector3(a.x * d, a.y * d, a.z * d);
        public override string ToString() => $"({x:F2}, {y:F2}, {z:F2})";
    }

    public enum KeyCode { UpArrow, DownArrow, RightArrow, LeftArrow }

    public static class Time
    {
        // Set by the host: the seconds that one frame stands for.
        public static float deltaTime;
    }

    public static class Input
    {
        // Set by the host: the keys held down.
        public static readonly HashSet<KeyCode> held = new HashSet<KeyCode>();
        public static bool GetKey(KeyCode key) => held.Contains(key);
    }

    public class TooltipAttribute : Attribute { public TooltipAttribute(string tooltip) { } }

    public class SerializeField : Attribute { }

    public class Object
    {
        // Puts a copy of a GameObject, with copies of its components and their field values, into the scene.
        public static T Instantiate<T>(T original) where T : Object
        {
            var prefab = (GameObject)(Object)original;
            var copy = new GameObject { tag = prefab.tag };
            copy.components.Clear();
            foreach (var component in prefab.components) copy.Add((Component)component.MemberwiseClone());
            return (T)(Object)copy;
        }

        public static void Destroy(Object obj) => Engine.scene.Remove(obj as GameObject);
    }

    public class GameObject : Object
    {
        internal readonly List<Component> components = new List<Component>();
        public string tag = "Untagged";

        // A prefab stands outside the scene and does not run; only its copies do.
        public GameObject(bool prefab = false)
        {
            Add(new Transform());
            if (!prefab) Engine.scene.Add(this);
        }

        public Transform transform => (Transform)components[0];

        public T AddComponent<T>() where T : Component, new() => Add(new T());

        internal T Add<T>(T component) where T : Component
        {
            component.gameObject = this;
            component.started = false;
            components.Add(component);
            return component;
        }

        public static GameObject FindGameObjectWithTag(string tag) => Engine.scene.Find(go => go.tag == tag);
    }

    public class Component : Object
    {
        internal bool started;
        public GameObject gameObject { get; internal set; }
        public Transform transform => gameObject.transform;
        public string tag => gameObject.tag;
    }

    public class MonoBehaviour : Component { }

    public class Collider : Component { }

    public class Rigidbody : Component
    {
        internal Vector3 velocity;
    }

    public class Transform : Component
    {
        public Vector3 position;
        // The object's own axes in the world; LookAt turns them.
        Vector3 right = Vector3.right, up = new Vector3(0, 1, 0), forward = Vector3.forward;

        public void Translate(Vector3 translation) => position += right * translation.x + up * translation.y + forward * translation.z;

        public void LookAt(Transform target)
        {
            Vector3 f = (target.position - position).normalized;
            if (f.x == 0 && f.y == 0 && f.z == 0) return;
            forward = f;
            right = new Vector3(f.z, 0, -f.x).normalized;
            up = new Vector3(f.y * right.z, f.z * right.x - f.x * right.z, -f.y * right.x);
        }
    }

    // The engine's own part: the open scene and one frame of it.
    public static class Engine
    {
        public static readonly List<GameObject> scene = new List<GameObject>();
        static HashSet<(GameObject, GameObject)> touching = new HashSet<(GameObject, GameObject)>();

        public static void Frame()
        {
            var scripts = scene.SelectMany(go => go.components).ToList();
            foreach (var component in scripts.Where(c => !c.started))
            {
                component.started = true;
                Send(component, "Start");
            }
            foreach (var component in scripts)
                if (scene.Contains(component.gameObject)) Send(component, "Update");
            foreach (var go in scene)
                foreach (var body in go.components.OfType<Rigidbody>())
                {
                    body.velocity.y -= 9.81f * Time.deltaTime;
                    go.transform.position += body.velocity * Time.deltaTime;
                }
            var colliders = scene.SelectMany(go => go.components.OfType<Collider>().Take(1)).ToList();
            var now = new HashSet<(GameObject, GameObject)>();
            foreach (var a in colliders)
                foreach (var b in colliders)
                {
                    Vector3 d = a.transform.position - b.transform.position;
                    if (a == b || Math.Abs(d.x) >= 1 || Math.Abs(d.y) >= 1 || Math.Abs(d.z) >= 1) continue;
                    now.Add((a.gameObject, b.gameObject));
                    if (!touching.Contains((a.gameObject, b.gameObject)))
                        foreach (var component in a.gameObject.components.ToList()) Send(component, "OnTriggerEnter", b);
                }
            touching = now;
        }

        static void Send(Component component, string message, params object[] args) =>
            component.GetType().GetMethod(message, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic)?.Invoke(component, args);
    }
}

namespace UnityEngine.SceneManagement
{
    public static class SceneManager
    {
        // The scene last asked for, which the host takes after the frame and builds.
        public static string loaded;

        public static void LoadScene(string sceneName)
        {
            Console.WriteLine("LoadScene: " + sceneName);
            loaded = sceneName;
        }
    }
}
