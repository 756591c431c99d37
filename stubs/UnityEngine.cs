// A plain stand-in for the Unity engine, the host of this game, which is not rebuilt here: the
// members that src/ calls, and the engine's own part (Engine, Input's state) that the host drives.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
    public class SerializeField : Attribute { }

    public class Object
    {
        /// <summary>
        /// The rotation argument is ignored in this stub, unlike Unity, which gives the copy that
        /// rotation.
        /// </summary>
        public static GameObject Instantiate(GameObject original, Vector3 position, Quaternion rotation)
        {
            var copy = new GameObject(original.name + "(Clone)");
            copy.transform.position = position;
            foreach (var component in original.components) copy.Add((Component)component.MemberwiseClone());
            Engine.objects.Add(copy);
            return copy;
        }

        /// <summary>
        /// Only GameObjects leave the world here, so destroying a component has no effect, unlike
        /// Unity, which removes that component.
        /// </summary>
        public static void Destroy(Object obj) => Engine.dead.Add(obj);
    }

    /// <summary>Not in the world until a scene of the build settings or Instantiate puts it there.</summary>
    public class GameObject : Object
    {
        public string name;
        public Transform transform = new();
        internal List<Component> components = new();

        public GameObject(string name, params Type[] components)
        {
            this.name = name;
            foreach (var type in components) Add((Component)Activator.CreateInstance(type));
        }

        internal void Add(Component component)
        {
            component.gameObject = this;
            components.Add(component);
        }

        public T GetComponent<T>() => components.OfType<T>().FirstOrDefault();
    }

    public class Component : Object
    {
        public GameObject gameObject;
        public Transform transform => gameObject.transform;
        public string name => gameObject.name;
        public T GetComponent<T>() => gameObject.GetComponent<T>();
    }

    public class MonoBehaviour : Component
    {
        internal bool started;

        public void Invoke(string methodName, float time) => Engine.invokes.Add((this, Time.time + time, methodName));

        internal void Send(string method, params object[] args) =>
            GetType().GetMethod(method, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic)?.Invoke(this, args);
    }

    public class Transform
    {
        public Vector3 position;
    }

    public class Rigidbody2D : Component
    {
        public Vector2 velocity;
    }

    /// <summary>A circle of radius 0.5 around its object's position.</summary>
    public class Collider2D : Component { }

    public record struct Vector2(float x, float y)
    {
        public static Vector2 zero => default;

        public Vector2 normalized
        {
            get
            {
                float magnitude = MathF.Sqrt(x * x + y * y);
                return magnitude > 1e-5f ? new(x / magnitude, y / magnitude) : zero;
            }
        }

        public static Vector2 operator +(Vector2 a, Vector2 b) => new(a.x + b.x, a.y + b.y);
        public static Vector2 operator *(Vector2 a, float d) => new(a.x * d, a.y * d);

        public static Vector2 MoveTowards(Vector2 current, Vector2 target, float maxDistanceDelta)
        {
            float dx = target.x - current.x, dy = target.y - current.y, distance = MathF.Sqrt(dx * dx + dy * dy);
            if (distance <= maxDistanceDelta) return target;
            return new(current.x + dx / distance * maxDistanceDelta, current.y + dy / distance * maxDistanceDelta);
        }

        public static implicit operator Vector3(Vector2 v) => new(v.x, v.y, 0);
        public static implicit operator Vector2(Vector3 v) => new(v.x, v.y);
        public override string ToString() => $"({x:F2}, {y:F2})";
    }

    public record struct Vector3(float x, float y, float z);

    public struct Quaternion
    {
        /// <summary>
        /// Gives all-zero components here, unlike Unity, whose identity has w equal to 1.
        /// </summary>
        public static Quaternion identity => default;
    }

    public static class Debug
    {
        public static void Log(object message) => Console.WriteLine(message);
    }

    public static class Random
    {
        static readonly System.Random random = new();
        public static int Range(int minInclusive, int maxExclusive) => random.Next(minInclusive, maxExclusive);
    }

    public static class Time
    {
        public static float time;
        /// <summary>
        /// Fixed at 0.02 s here, while Unity's deltaTime varies from frame to frame.
        /// </summary>
        public const float deltaTime = 0.02f;
    }

    public static class Input
    {
        public static Dictionary<string, float> axes = new();
        public static Vector3 mousePosition;
        /// <summary>The left button is pressed in the next frame.</summary>
        public static bool click;

        public static float GetAxisRaw(string axisName) => axes.GetValueOrDefault(axisName);
        /// <summary>
        /// Only button 0 can ever report a press here; in Unity the right and middle buttons work
        /// too.
        /// </summary>
        public static bool GetMouseButtonDown(int button) => button == 0 && click;
    }

    /// <summary>Orthographic, of size 5 over the world origin, on a screen of 1800 x 1000 pixels.</summary>
    public class Camera
    {
        public static Camera main = new();

        public Vector3 ScreenToWorldPoint(Vector3 position) => new((position.x - 900) / 100, (position.y - 500) / 100, position.z);
    }

    public static class Engine
    {
        /// <summary>The live objects of the scene.</summary>
        public static List<GameObject> objects = new();
        /// <summary>The build settings: what each scene index puts into the world.</summary>
        public static Func<GameObject[]>[] scenes = [];
        internal static HashSet<Object> dead = new();
        internal static List<(MonoBehaviour behaviour, float at, string method)> invokes = new();
        static HashSet<(Collider2D, Collider2D)> overlaps = new();

        public static void Frame()
        {
            Time.time += Time.deltaTime;
            foreach (var behaviour in objects.SelectMany(Behaviours).ToList())
            {
                if (!behaviour.started) { behaviour.started = true; behaviour.Send("Start"); }
                behaviour.Send("Update");
            }
            foreach (var due in invokes.Where(i => i.at <= Time.time).ToList())
            {
                invokes.Remove(due);
                if (objects.Contains(due.behaviour.gameObject)) due.behaviour.Send(due.method);
            }
            // Velocity is integrated with no gravity here, while Unity pulls a dynamic Rigidbody2D
            // down by default.
            foreach (var obj in objects)
                if (obj.GetComponent<Rigidbody2D>() is { } body)
                    obj.transform.position = (Vector2)obj.transform.position + body.velocity * Time.deltaTime;

            var colliders = objects.Select(o => o.GetComponent<Collider2D>()).Where(c => c != null).ToList();
            var now = new HashSet<(Collider2D, Collider2D)>();
            for (int i = 0; i < colliders.Count; i++)
                for (int j = i + 1; j < colliders.Count; j++)
                {
                    Collider2D a = colliders[i], b = colliders[j];
                    float dx = a.transform.position.x - b.transform.position.x, dy = a.transform.position.y - b.transform.position.y;
                    if (dx * dx + dy * dy >= 1 || a.GetComponent<Rigidbody2D>() == null && b.GetComponent<Rigidbody2D>() == null) continue;
                    now.Add((a, b));
                    if (overlaps.Contains((a, b))) continue;
                    foreach (var behaviour in Behaviours(a.gameObject)) behaviour.Send("OnTriggerEnter2D", b);
                    foreach (var behaviour in Behaviours(b.gameObject)) behaviour.Send("OnTriggerEnter2D", a);
                }
            overlaps = now;
            objects.RemoveAll(dead.Contains);
            dead.Clear();
            Input.click = false;
        }

        static IEnumerable<MonoBehaviour> Behaviours(GameObject obj) => obj.components.OfType<MonoBehaviour>();
    }
}

namespace UnityEngine.UI
{
    public class Text : Component
    {
        public string text;
    }
}

namespace UnityEngine.SceneManagement
{
    public record struct Scene(int buildIndex);

    public static class SceneManager
    {
        static int active;

        public static Scene GetActiveScene() => new(active);

        /// <summary>Empties the world and builds that scene of the build settings.</summary>
        public static void LoadScene(int sceneBuildIndex)
        {
            if (sceneBuildIndex < 0 || sceneBuildIndex >= Engine.scenes.Length)
            {
                Debug.Log($"Scene {sceneBuildIndex} is not in the build settings; nothing is loaded");
                return;
            }
            active = sceneBuildIndex;
            Engine.objects.Clear();
            Engine.objects.AddRange(Engine.scenes[sceneBuildIndex]());
        }
    }
}
