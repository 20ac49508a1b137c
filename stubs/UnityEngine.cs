// A plain stand-in for the Unity engine: only the members that src/ and example/Play.cs call.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
    public struct Vector2
    {
        public float x, y;
        public Vector2(float x, float y) { this.x = x; this.y = y; }
        public static Vector2 operator *(Vector2 a, float d) => new Vector2(a.x * d, a.y * d);
        public static implicit operator Vector3(Vector2 v) => new Vector3(v.x, v.y, 0);
        public override string ToString() => $"({x:F2}, {y:F2})";
    }

    public struct Vector3
    {
        public float x, y, z;
        public Vector3(float x, float y, float z) { this.x = x; this.y = y; this.z = z; }
        public static Vector3 operator +(Vector3 a, Vector3 b) => new Vector3(a.x + b.x, a.y + b.y, a.z + b.z);
        public static Vector3 operator -(Vector3 a, Vector3 b) => new Vector3(a.x - b.x, a.y - b.y, a.z - b.z);
        public override string ToString() => $"({x:F2}, {y:F2}, {z:F2})";
    }

    public enum KeyCode { UpArrow, DownArrow, LeftArrow, RightArrow, Return }

    public static class Input
    {
        public static HashSet<KeyCode> keys = new();
        public static bool GetKey(KeyCode key) => keys.Contains(key);
        /// <summary>
        /// Returns the raw -1, 0 or 1 at once, whereas Unity smooths GetAxis for keys over several
        /// frames.
        /// </summary>
        public static float GetAxis(string axis) => GetAxisRaw(axis);
        public static float GetAxisRaw(string axis) => axis == "Horizontal"
            ? Axis(KeyCode.RightArrow, KeyCode.LeftArrow) : Axis(KeyCode.UpArrow, KeyCode.DownArrow);
        static float Axis(KeyCode plus, KeyCode minus) => (GetKey(plus) ? 1 : 0) - (GetKey(minus) ? 1 : 0);
    }

    public static class Random
    {
        static System.Random random = new();
        public static int Range(int min, int max) => random.Next(min, max);
    }

    public static class Application
    {
        public static void LoadLevel(string name) => Engine.next = name;
        public static void Quit() => Engine.quit = true;
    }

    public class Object
    {
        public string name;
    }

    public class Transform
    {
        public Vector3 position;
    }

    public class GameObject : Object
    {
        public string tag;
        public Transform transform = new();
        internal List<Component> components = new();

        public GameObject(string name)
        {
            this.name = name;
            Engine.objects.Add(this);
        }

        public T AddComponent<T>() where T : Component, new()
        {
            var component = new T { gameObject = this };
            components.Add(component);
            return component;
        }

        public T GetComponent<T>() => components.OfType<T>().FirstOrDefault();
        public static GameObject Find(string name) => Engine.objects.FirstOrDefault(o => o.name == name);
    }

    public class Component
    {
        public GameObject gameObject;
        public Transform transform => gameObject.transform;
        public string tag => gameObject.tag;
        public T GetComponent<T>() => gameObject.GetComponent<T>();
    }

    public class MonoBehaviour : Component
    {
        public static void print(object message) => Console.WriteLine(message);
    }

    public class Rigidbody2D : Component
    {
        public Vector2 velocity;
        public void AddForce(Vector2 force) => velocity = new Vector2(velocity.x + force.x * Engine.step, velocity.y + force.y * Engine.step);
    }

    /// <summary>
    /// Here it is added directly and carries a box size; in Unity, Collider2D is abstract and size
    /// belongs to BoxCollider2D.
    /// </summary>
    public class Collider2D : Component
    {
        public Vector2 size = new Vector2(1, 1);
        public bool isTrigger;
    }

    public class Collision2D
    {
        public GameObject gameObject;
    }

    public class Animator : Component
    {
        Dictionary<string, float> floats = new();
        public void SetFloat(string name, float value) => floats[name] = value;
        public float GetFloat(string name) => floats.GetValueOrDefault(name);
    }

    public class Sprite : Object
    {
    }

    public class SpriteRenderer : Component
    {
        public Sprite sprite;
    }

    public class AudioClip : Object
    {
    }

    public class AudioSource : Component
    {
        public bool playOnAwake, isPlaying;
        public AudioClip clip;

        public void Play()
        {
            // isPlaying never goes back to false here, while Unity clears it when the clip ends.
            isPlaying = true;
            Console.WriteLine("Sound: " + clip.name);
        }
    }

    public static class Engine
    {
        public const float step = 0.02f;
        public static Dictionary<string, Action> scenes = new();
        public static List<GameObject> objects = new();
        public static string scene, next;
        public static bool quit;
        static HashSet<(Collider2D, Collider2D)> contacts = new();

        public static void Frame()
        {
            if (next != null)
            {
                Send("OnDisable");
                objects.Clear();
                contacts.Clear();
                scene = next;
                next = null;
                scenes[scene]();
                // Awake runs only after the whole scene is built, whereas Unity calls it as soon
                // as AddComponent adds the script to an active object.
                Send("Awake");
                Send("Start");
            }
            Send("FixedUpdate");
            foreach (var body in All<Rigidbody2D>())
            {
                // Bodies only move by their velocity, with no gravity and no collision response,
                // so overlapping boxes pass through each other, unlike in Unity's 2D physics.
                body.transform.position += body.velocity * step;
            }
            var colliders = All<Collider2D>();
            foreach (var a in colliders)
            {
                foreach (var b in colliders.Where(b => b != a))
                {
                    var from = a.transform.position - b.transform.position;
                    bool trigger = a.isTrigger || b.isTrigger;
                    if (Math.Abs(from.x) >= (a.size.x + b.size.x) / 2 || Math.Abs(from.y) >= (a.size.y + b.size.y) / 2)
                    {
                        // Leaving a contact sends nothing here, while Unity sends an Exit message,
                        // and Stay messages for as long as objects touch.
                        contacts.Remove((a, b));
                    }
                    else if (contacts.Add((a, b)))
                    {
                        Send(a.gameObject, trigger ? "OnTriggerEnter2D" : "OnCollisionEnter2D",
                            trigger ? b : new Collision2D { gameObject = b.gameObject });
                    }
                }
            }
            Send("Update");
            Send("LateUpdate");
        }

        static List<T> All<T>() => objects.SelectMany(o => o.components).OfType<T>().ToList();

        static void Send(string message) => objects.ToList().ForEach(gameObject => Send(gameObject, message, null));

        static void Send(GameObject gameObject, string message, object argument)
        {
            foreach (var script in gameObject.components.OfType<MonoBehaviour>().ToList())
            {
                var method = script.GetType().GetMethod(message, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
                method?.Invoke(script, method.GetParameters().Length == 0 ? null : new[] { argument });
            }
        }
    }
}

namespace UnityEngine.SceneManagement
{
    public static class SceneManager
    {
        public static void LoadScene(string name) => Engine.next = name;
    }
}

namespace UnityEngine.UI
{
    public class Text
    {
        public string text;
    }
}

namespace UnityEngine.EventSystems
{
    public class EventSystem
    {
        public GameObject currentSelectedGameObject;
        public void SetSelectedGameObject(GameObject selected) => currentSelectedGameObject = selected;
    }
}
