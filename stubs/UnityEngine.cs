// Stand-in for the Unity engine, which can't be had here: only the members that src/ calls, plus
// what the player program needs to build the scenes, run the frames and feed the touches and keys.
// It draws nothing and plays no sound.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using UnityEngine.SceneManagement;

namespace UnityEngine
{
    public record struct Vector2(float x, float y);

    public record struct Vector3(float x, float y, float z)
    {
        public float this[int i] => i == 0 ? x : i == 1 ? y : z;
    }

    public record struct Color32(byte r, byte g, byte b, byte a)
    {
        public override string ToString() => $"RGBA({r}, {g}, {b}, {a})";
    }

    public class GameObject
    {
        public string name;
        public Transform transform { get; }
        internal readonly List<Component> components = new List<Component>();

        // A new object belongs to the scene that is being loaded, as in Unity.
        public GameObject(string name)
        {
            this.name = name;
            transform = AddComponent<Transform>();
            SceneManager.objects.Add(this);
        }

        public T AddComponent<T>() where T : Component, new()
        {
            T component = new T { gameObject = this };
            components.Add(component);
            return component;
        }

        public T GetComponent<T>() => components.OfType<T>().FirstOrDefault();

        public static GameObject Find(string name) => SceneManager.objects.FirstOrDefault(o => o.name == name);
    }

    public class Component
    {
        public GameObject gameObject { get; internal set; }
        public Transform transform => gameObject.transform;
        internal bool started;

        public T GetComponent<T>() => gameObject.GetComponent<T>();
    }

    public class MonoBehaviour : Component { }

    /// <summary>
    /// position is the world position; Find looks at the direct children only.
    /// </summary>
    public class Transform : Component
    {
        public Vector3 position;
        readonly List<Transform> children = new List<Transform>();

        public void SetParent(Transform parent) => parent.children.Add(this);

        public Transform Find(string name) => children.FirstOrDefault(c => c.gameObject.name == name);
    }

    public class AudioSource : Component
    {
        // There is no device: Play only counts, so that the player can print it and a test check it.
        public int timesPlayed { get; private set; }

        public void Play() => timesPlayed++;
    }

    public record struct Ray(Vector3 origin, Vector3 direction);

    public struct RaycastHit
    {
        public Transform transform { get; internal set; }
    }

    public class BoxCollider : Component
    {
        public Vector3 size = new Vector3(1, 1, 1);

        // Distance along the ray to where it enters the box around transform.position, or infinity.
        internal float Distance(Ray ray)
        {
            float enter = 0, exit = float.PositiveInfinity;
            for (int i = 0; i < 3; i++)
            {
                float a = (transform.position[i] - size[i] / 2 - ray.origin[i]) / ray.direction[i];
                float b = (transform.position[i] + size[i] / 2 - ray.origin[i]) / ray.direction[i];
                enter = Math.Max(enter, Math.Min(a, b));
                exit = Math.Min(exit, Math.Max(a, b));
            }
            return enter <= exit ? enter : float.PositiveInfinity;
        }
    }

    public static class Physics
    {
        public static bool Raycast(Ray ray, out RaycastHit hitInfo)
        {
            hitInfo = default;
            float nearest = float.PositiveInfinity;
            foreach (BoxCollider box in SceneManager.objects.Select(o => o.GetComponent<BoxCollider>()).Where(b => b != null))
            {
                float distance = box.Distance(ray);
                if (distance < nearest)
                {
                    nearest = distance;
                    hitInfo.transform = box.transform;
                }
            }
            return hitInfo.transform != null;
        }
    }

    /// <summary>
    /// A flat layout: the screen point (x, y) is the world point (x, y), seen along z.
    /// </summary>
    public class Camera : Component
    {
        public static Camera main => SceneManager.objects.Select(o => o.GetComponent<Camera>()).FirstOrDefault(c => c != null);

        public Ray ScreenPointToRay(Vector2 position) =>
            new Ray(new Vector3(position.x, position.y, transform.position.z), new Vector3(0, 0, 1));
    }

    public enum TouchPhase { Began, Stationary, Ended }

    public record struct Touch(Vector2 position, TouchPhase phase);

    public enum KeyCode { Escape }

    /// <summary>
    /// What the player sets with SetTouch or SetKeyUp lasts for the next frame only.
    /// </summary>
    public static class Input
    {
        public static Touch[] touches { get; private set; } = new Touch[0];
        public static int touchCount => touches.Length;
        static KeyCode? keyUp;

        public static Touch GetTouch(int index) => touches[index];
        public static bool GetKeyUp(KeyCode key) => keyUp == key;

        public static void SetTouch(Touch touch) => touches = new[] { touch };
        public static void SetKeyUp(KeyCode key) => keyUp = key;

        internal static void Clear()
        {
            touches = new Touch[0];
            keyUp = null;
        }
    }

    public enum RuntimePlatform { LinuxPlayer, Android }

    public static class Application
    {
        public static RuntimePlatform platform { get; set; } = RuntimePlatform.LinuxPlayer;
    }
}

// carregaPerguntas only names the namespace; a namespace needs a type to exist.
namespace UnityEngine.EventSystems
{
    public class EventSystem : Component { }
}

namespace UnityEngine.SceneManagement
{
    public record struct Scene(string name);

    /// <summary>
    /// Holds the scenes that the player registered, as Unity's build settings do, and runs the
    /// frames of the loaded one.
    /// </summary>
    public static class SceneManager
    {
        static readonly Dictionary<string, Action> build = new Dictionary<string, Action>();
        static string active, next;
        internal static List<GameObject> objects = new List<GameObject>();

        public static void AddToBuild(string name, Action createObjects) => build[name] = createObjects;

        public static Scene GetActiveScene() => new Scene(active);

        // The switch happens at the end of the frame.
        public static void LoadScene(string name)
        {
            if (!build.ContainsKey(name))
                throw new ArgumentException($"Scene '{name}' is not in the build settings");
            next = name;
        }

        /// <summary>
        /// Each component gets its Start once before its first Update, then Update every frame,
        /// found by name as Unity does.
        /// </summary>
        public static void RunFrame()
        {
            List<Component> components = objects.SelectMany(o => o.components).ToList();
            foreach (Component component in components.Where(c => !c.started))
            {
                component.started = true;
                Call(component, "Start");
            }
            foreach (Component component in components)
                Call(component, "Update");
            Input.Clear();
            if (next != null)
            {
                objects = new List<GameObject>();
                active = next;
                next = null;
                build[active]();
            }
        }

        static void Call(Component component, string method) =>
            component.GetType().GetMethod(method, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic)
                ?.Invoke(component, BindingFlags.DoNotWrapExceptions, null, null, null);
    }
}
