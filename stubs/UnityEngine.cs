// Stand-in for the Unity engine (UnityEngine, UI, SceneManagement, EventSystems): only the members
// that src/ calls, plus a frame loop and scene registry for the host. Not the real engine.
using System;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
    public struct Vector3
    {
        public float x, y, z;
        public Vector3(float x, float y, float z) { this.x = x; this.y = y; this.z = z; }
        public static Vector3 operator +(Vector3 a, Vector3 b) => new Vector3(a.x + b.x, a.y + b.y, a.z + b.z);
        public static Vector3 operator -(Vector3 a, Vector3 b) => new Vector3(a.x - b.x, a.y - b.y, a.z - b.z);
        public static Vector3 operator *(Vector3 a, float f) => new Vector3(a.x * f, a.y * f, a.z * f);
        public static float Dot(Vector3 a, Vector3 b) => a.x * b.x + a.y * b.y + a.z * b.z;
        public static Vector3 Lerp(Vector3 a, Vector3 b, float t) => a + (b - a) * Mathf.Clamp01(t);
        public override string ToString() => $"({x:0.00}, {y:0.00}, {z:0.00})";
    }

    public struct Color
    {
        public float r, g, b, a;
        public Color(float r, float g, float b, float a) { this.r = r; this.g = g; this.b = b; this.a = a; }
        public static Color black => new Color(0, 0, 0, 1);
    }

    public static class Mathf
    {
        public static float Clamp01(float t) => Math.Clamp(t, 0, 1);
        public static float Lerp(float a, float b, float t) => a + (b - a) * Clamp01(t);
        public static float Repeat(float t, float length) => (t % length + length) % length;
        public static float Sin(float f) => MathF.Sin(f);
        public static float LerpAngle(float a, float b, float t)
        {
            float delta = Repeat(b - a, 360);
            return a + (delta > 180 ? delta - 360 : delta) * Clamp01(t);
        }
    }

    public static class Random
    {
        static System.Random random = new System.Random();
        // max is exclusive; reversed bounds give max+1 to min, so Range(60,0) gives 1 to 60.
        public static int Range(int min, int max) => min <= max ? random.Next(min, max) : random.Next(max + 1, min + 1);
        public static float Range(float min, float max) => min + (float)random.NextDouble() * (max - min);
    }

    public static class Time
    {
        public static float time;
        /// <summary>
        /// Fixed at .02 seconds per frame in this stub, so fifty frames make one second of game
        /// time. In Unity, deltaTime is measured each frame and varies with the frame rate.
        /// </summary>
        public static float deltaTime = .02f;
    }

    /// <summary>Set by the host for one frame; cleared after it.</summary>
    public static class Input
    {
        public static string key;
        public static bool click;
        public static float mouseX, mouseY;
        public static bool anyKey => key != null || click;
        public static bool GetKeyDown(string name) => name == key;
        public static bool GetMouseButtonDown(int button) => button == 0 && click;
        public static float GetAxis(string axis) => axis == "Mouse X" ? mouseX : axis == "Mouse Y" ? mouseY : 0;
    }

    public static class Debug
    {
        /// <summary>
        /// Draws nothing in this stub, whereas Unity draws the line in the Scene view for the given
        /// duration.
        /// </summary>
        public static void DrawLine(Vector3 start, Vector3 end, Color color, float duration) { }
    }

    [AttributeUsage(AttributeTargets.Class, AllowMultiple = true)]
    public class RequireComponent : Attribute
    {
        public Type type;
        public RequireComponent(Type type) { this.type = type; }
    }

    public class GameObject
    {
        public string name;
        public Transform transform;
        public List<Component> components = new List<Component>();
        public bool activeSelf { get; private set; } = true;

        public GameObject(string name)
        {
            this.name = name;
            transform = AddComponent<Transform>();
            Engine.objects.Add(this);
        }

        /// <summary>
        /// Only sets the flag here. Unity also calls OnEnable or OnDisable on the object's
        /// behaviours.
        /// </summary>
        public void SetActive(bool value) { activeSelf = value; }
        public T AddComponent<T>() where T : Component => (T)AddComponent(typeof(T));

        public Component AddComponent(Type type)
        {
            foreach (RequireComponent required in type.GetCustomAttributes(typeof(RequireComponent), true))
                if (GetComponent(required.type) == null) AddComponent(required.type);
            var component = (Component)Activator.CreateInstance(type);
            component.gameObject = this;
            components.Add(component);
            return component;
        }

        public Component GetComponent(Type type) => components.Find(type.IsInstanceOfType);
        public T GetComponent<T>() => (T)(object)GetComponent(typeof(T));
    }

    public class Component
    {
        public GameObject gameObject;
        public Transform transform => gameObject.transform;
        public T GetComponent<T>() => gameObject.GetComponent<T>();
    }

    public class Transform : Component
    {
        public Vector3 position;
        Vector3 angles;
        /// <summary>Degrees, kept in 0 to 360 as Unity reads them back.</summary>
        public Vector3 eulerAngles
        {
            get => angles;
            set => angles = new Vector3(Mathf.Repeat(value.x, 360), Mathf.Repeat(value.y, 360), Mathf.Repeat(value.z, 360));
        }
        /// <summary>Yaw about Y, then pitch about X: a positive pitch looks down.</summary>
        public Vector3 forward
        {
            get
            {
                float pitch = angles.x * MathF.PI / 180, yaw = angles.y * MathF.PI / 180;
                return new Vector3(MathF.Sin(yaw) * MathF.Cos(pitch), -MathF.Sin(pitch), MathF.Cos(yaw) * MathF.Cos(pitch));
            }
        }
    }

    public class Behaviour : Component
    {
        public bool enabled = true;
    }

    public class MonoBehaviour : Behaviour
    {
        internal bool started;
        /// <summary>Unity's console: the log, on standard error.</summary>
        public static void print(object message) => Console.Error.WriteLine(message);
    }

    public class Camera : Behaviour
    {
        /// <summary>
        /// Returns the first enabled Camera on an active object whatever its tag. Unity looks only
        /// for a camera tagged MainCamera.
        /// </summary>
        public static Camera main => Engine.Find<Camera>();
    }

    public class Rigidbody : Component
    {
        /// <summary>
        /// Only a flag in this stub: no physics step moves any body, so a Rigidbody never falls. In
        /// Unity, useGravity pulls the body down each physics step.
        /// </summary>
        public bool useGravity = true;
    }

    public class SphereCollider : Component
    {
        public float radius = .5f;
    }

    public class AudioSource : Behaviour
    {
        public bool isPlaying;
        /// <summary>
        /// Prints the object's name and leaves isPlaying true for good. Unity plays the clip and
        /// clears isPlaying when it ends.
        /// </summary>
        public void Play()
        {
            isPlaying = true;
            Console.WriteLine($"sound plays: {gameObject.name}");
        }
    }

    public class Mesh { }

    public class MeshFilter : Component
    {
        public Mesh mesh;
    }

    public struct RaycastHit
    {
        public Transform transform;
        public float distance;
    }

    public static class Physics
    {
        /// <summary>Nearest active collider sphere the ray enters within maxDistance; one it starts inside is missed.</summary>
        public static bool Raycast(Vector3 origin, Vector3 direction, out RaycastHit hit, float maxDistance)
        {
            hit = new RaycastHit { distance = maxDistance };
            direction = direction * (1 / MathF.Sqrt(Vector3.Dot(direction, direction)));
            foreach (var o in Engine.objects)
            {
                var sphere = o.GetComponent<SphereCollider>();
                if (sphere == null || !o.activeSelf) continue;
                Vector3 offset = origin - o.transform.position;
                float b = Vector3.Dot(offset, direction), c = Vector3.Dot(offset, offset) - sphere.radius * sphere.radius;
                // c > 0: the ray starts outside; b * b >= c: its line meets the sphere.
                if (c <= 0 || b * b < c) continue;
                float enter = -b - MathF.Sqrt(b * b - c);
                if (enter >= 0 && enter <= hit.distance)
                    hit = new RaycastHit { transform = o.transform, distance = enter };
            }
            return hit.transform != null;
        }
    }

    /// <summary>The player loop: what Unity runs each frame, driven by the host.</summary>
    public static class Engine
    {
        public static List<GameObject> objects = new List<GameObject>();

        /// <summary>The first enabled T on an active object, else null.</summary>
        public static T Find<T>() where T : Behaviour
        {
            foreach (var o in objects)
                if (o.activeSelf && o.GetComponent<T>() is T found && found.enabled) return found;
            return null;
        }

        /// <summary>Start once before the first Update, then Update; time moves on, input clears, a loaded scene replaces this one.</summary>
        public static void Frame()
        {
            foreach (var b in Running())
                if (!b.started)
                {
                    b.started = true;
                    Call(b, "Start");
                }
            foreach (var b in Running()) Call(b, "Update");
            Time.time += Time.deltaTime;
            Input.key = null;
            Input.click = false;
            Input.mouseX = Input.mouseY = 0;
            SceneManagement.SceneManager.Load();
        }

        /// <summary>Enabled behaviours of active objects, checked as each is reached.</summary>
        static IEnumerable<MonoBehaviour> Running()
        {
            foreach (var o in objects.ToArray())
                foreach (var c in o.components.ToArray())
                    if (c is MonoBehaviour b && b.enabled && o.activeSelf) yield return b;
        }

        static void Call(MonoBehaviour b, string name)
        {
            for (var type = b.GetType(); type != typeof(MonoBehaviour); type = type.BaseType)
            {
                var method = type.GetMethod(name, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly, Type.EmptyTypes);
                if (method != null)
                {
                    method.Invoke(b, null);
                    return;
                }
            }
        }
    }
}

namespace UnityEngine.UI
{
    public class Graphic : MonoBehaviour
    {
        public Color color = new Color(1, 1, 1, 1);
    }

    public class Image : Graphic { }

    public class Text : Graphic
    {
        public string text;
    }
}

namespace UnityEngine.SceneManagement
{
    public static class SceneManager
    {
        /// <summary>How the host builds each scene, in place of Unity's scene files.</summary>
        public static Dictionary<string, Action> builders = new Dictionary<string, Action>();
        public static string current, next;

        public static void LoadScene(string name) { next = name; }

        internal static void Load()
        {
            if (next == null) return;
            Engine.objects.Clear();
            current = next;
            next = null;
            builders[current]();
        }
    }
}

namespace UnityEngine.EventSystems
{
    /// <summary>Only so that src/'s using of this namespace compiles.</summary>
    public class EventSystem : MonoBehaviour { }
}
