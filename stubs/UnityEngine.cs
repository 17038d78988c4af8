// Stand-in for the Unity engine (UnityEngine): a plain replacement with only the members the
// game's scripts call, and Engine, the player loop that the console host drives (build list,
// scene loads, frames, coroutines and the player's input). Unity itself is not rebuilt.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Reflection;
using GoogleMobileAds.Api;
using UnityEngine.Advertisements;
using UnityEngine.UI;

namespace UnityEngine
{
    public class Object
    {
        string objectName;
        internal bool destroyed;

        public virtual string name { get => objectName; set => objectName = value; }

        /// <summary>
        /// Destruction here is immediate: components are removed and OnDestroy is sent at once.
        /// Unity's Destroy takes effect after the current update loop.
        /// </summary>
        public static void Destroy(Object obj)
        {
            if (obj is GameObject go)
            {
                Engine.Kill(go);
            }
            else if (obj is Component c && c)
            {
                Engine.Ended(c);
                c.destroyed = true;
                c.gameObject.components.Remove(c);
            }
        }

        public static void DontDestroyOnLoad(Object target)
        {
            ((target as Component)?.gameObject ?? (GameObject)target).Root().keep = true;
        }

        public static implicit operator bool(Object obj) => !ReferenceEquals(obj, null) && !obj.destroyed;
        public static bool operator ==(Object a, Object b) => a ? ReferenceEquals(a, b) : !b;
        public static bool operator !=(Object a, Object b) => !(a == b);
        public override bool Equals(object other) => other is Object o && this == o;
        public override int GetHashCode() => base.GetHashCode();
    }

    public sealed class GameObject : Object
    {
        internal readonly List<Component> components = new List<Component>();
        internal bool active = true, keep;
        public string tag = "Untagged";

        public GameObject(string name)
        {
            this.name = name;
            transform = new Transform { gameObject = this };
            components.Add(transform);
            Engine.objects.Add(this);
        }

        public Transform transform { get; }
        public GameObject gameObject => this;
        public bool activeSelf => active;
        public bool activeInHierarchy => active && !destroyed && (transform.parent == null || transform.parent.gameObject.activeInHierarchy);

        /// <summary>
        /// SetActive only flips the flag in this stub. Unity also sends OnEnable and OnDisable to
        /// the object's scripts, which are never called here.
        /// </summary>
        public void SetActive(bool value) => active = value;

        /// <summary>
        /// An engine component the object lacks is added, as the scene's object would have it; the
        /// project's own scripts are null when absent.
        /// </summary>
        public T GetComponent<T>() where T : Component
        {
            T found = Get<T>();
            if (found == null && typeof(T).Assembly == typeof(GameObject).Assembly && !typeof(T).IsAbstract)
            {
                found = (T)AddComponent(typeof(T));
            }
            return found;
        }

        internal T Get<T>() where T : Component => components.OfType<T>().FirstOrDefault();

        public T AddComponent<T>() where T : Component => (T)AddComponent(typeof(T));

        internal Component AddComponent(Type type)
        {
            foreach (RequireComponent required in type.GetCustomAttributes(typeof(RequireComponent), true))
            {
                if (!components.Any(required.type.IsInstanceOfType))
                {
                    AddComponent(required.type);
                }
            }
            Component c = (Component)Activator.CreateInstance(type, true);
            c.gameObject = this;
            components.Add(c);
            return c;
        }

        public void SendMessage(string methodName) => SendMessage(methodName, null);

        public void SendMessage(string methodName, object value)
        {
            foreach (MonoBehaviour script in components.OfType<MonoBehaviour>().ToList())
            {
                // A message no script handles is dropped silently here. With its default options,
                // Unity's SendMessage logs an error when there is no receiver.
                script.Receive(methodName, value);
            }
        }

        /// <summary>
        /// An object of that name that is active with all its parents; null when all of that name
        /// are inactive. A name the scene holds nowhere gets an empty active object, standing in
        /// for the scene's art.
        /// </summary>
        public static GameObject Find(string name) => Engine.Lookup(name, true) ?? (Engine.Lookup(name) == null ? new GameObject(name) : null);

        internal GameObject Root() => transform.parent == null ? this : transform.parent.gameObject.Root();
    }

    public class Component : Object
    {
        public GameObject gameObject { get; internal set; }
        public Transform transform => gameObject.transform;
        public string tag => gameObject.tag;
        public override string name { get => gameObject.name; set => gameObject.name = value; }
        public T GetComponent<T>() where T : Component => gameObject.GetComponent<T>();
    }

    public class Behaviour : Component
    {
        /// <summary>
        /// Changing enabled calls no OnEnable or OnDisable in this stub, unlike Unity.
        /// </summary>
        public bool enabled { get; set; } = true;
    }

    public class MonoBehaviour : Behaviour
    {
        internal bool started;

        public Coroutine StartCoroutine(IEnumerator routine)
        {
            Coroutine c = new Coroutine { owner = this };
            c.stack.Push(routine);
            Engine.routines.Add(c);
            c.Advance();
            return c;
        }

        public Coroutine StartCoroutine(string methodName) => Receive(methodName, null);

        public Coroutine StartCoroutine(string methodName, object value) => Receive(methodName, value);

        public static void print(object message) => Debug.Log(message);

        /// <summary>
        /// Calls the named method, private too; one that returns IEnumerator runs as a coroutine.
        /// </summary>
        internal Coroutine Receive(string methodName, object value)
        {
            MethodInfo method = null;
            for (Type t = GetType(); method == null && t != typeof(MonoBehaviour); t = t.BaseType)
            {
                method = t.GetMethods(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly)
                    .FirstOrDefault(m => m.Name == methodName && m.GetParameters().Length <= 1);
            }
            if (method == null)
            {
                return null;
            }
            object result = Engine.Call(() => method.Invoke(this, method.GetParameters().Length == 0 ? null : new[] { value }));
            return result is IEnumerator routine ? StartCoroutine(routine) : null;
        }
    }

    public class YieldInstruction
    {
    }

    public sealed class WaitForSeconds : YieldInstruction
    {
        internal readonly float seconds;
        public WaitForSeconds(float seconds) => this.seconds = seconds;
    }

    public sealed class Coroutine : YieldInstruction
    {
        internal MonoBehaviour owner;
        internal readonly Stack<IEnumerator> stack = new Stack<IEnumerator>();
        internal double resumeAt;
        internal bool done;

        /// <summary>
        /// Runs to the next yield; it ends when its script is destroyed or its object inactive.
        /// </summary>
        internal void Advance()
        {
            while (!done)
            {
                if (!owner || !owner.gameObject.activeInHierarchy)
                {
                    done = true;
                    return;
                }
                IEnumerator top = stack.Peek();
                object more = Engine.Call(() => top.MoveNext());
                if (!(more is bool b) || !b)
                {
                    stack.Pop();
                    done = more == null || stack.Count == 0;
                    continue;
                }
                if (top.Current is IEnumerator inner)
                {
                    stack.Push(inner);
                    continue;
                }
                // A yielded Coroutine resumes here after one frame, while Unity waits until that
                // nested coroutine has finished. Only a yielded IEnumerator is waited on to its
                // end.
                resumeAt = Engine.time + (top.Current is WaitForSeconds wait ? wait.seconds : Engine.FrameTime / 2);
                return;
            }
        }
    }

    public sealed class Transform : Component
    {
        Transform parentTransform;
        internal readonly List<Transform> children = new List<Transform>();
        public Vector3 localPosition, localEulerAngles;
        public Vector3 localScale = Vector3.one;

        public Transform parent
        {
            get => parentTransform;
            set
            {
                parentTransform?.children.Remove(this);
                parentTransform = value;
                value?.children.Add(this);
            }
        }

        public Vector3 position
        {
            // World position adds only the parent's position. Unity also applies the parent's
            // rotation and scale.
            get => parent == null ? localPosition : parent.position + localPosition;
            set => localPosition = parent == null ? value : value - parent.position;
        }

        public int GetChildCount() => children.Count;
        public Transform GetChild(int index) => children[index];

        internal Vector3 lossyScale => parent == null ? localScale : Vector3.Scale(parent.lossyScale, localScale);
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

        public static Vector3 zero => new Vector3(0, 0, 0);
        public static Vector3 one => new Vector3(1, 1, 1);
        public static Vector3 operator +(Vector3 a, Vector3 b) => new Vector3(a.x + b.x, a.y + b.y, a.z + b.z);
        public static Vector3 operator -(Vector3 a, Vector3 b) => new Vector3(a.x - b.x, a.y - b.y, a.z - b.z);
        public static Vector3 operator *(Vector3 a, float d) => new Vector3(a.x * d, a.y * d, a.z * d);
        public static Vector3 Scale(Vector3 a, Vector3 b) => new Vector3(a.x * b.x, a.y * b.y, a.z * b.z);
        public static float Distance(Vector3 a, Vector3 b) => (float)Math.Sqrt((a.x - b.x) * (a.x - b.x) + (a.y - b.y) * (a.y - b.y) + (a.z - b.z) * (a.z - b.z));
        public override string ToString() => string.Format(CultureInfo.InvariantCulture, "({0:F2}, {1:F2}, {2:F2})", x, y, z);
    }

    public struct Color
    {
        public float r, g, b, a;

        public Color(float r, float g, float b, float a)
        {
            this.r = r;
            this.g = g;
            this.b = b;
            this.a = a;
        }

        public Color(float r, float g, float b) : this(r, g, b, 1)
        {
        }

        public static Color white => new Color(1, 1, 1, 1);
        public override string ToString() => string.Format(CultureInfo.InvariantCulture, "RGBA({0:F3}, {1:F3}, {2:F3}, {3:F3})", r, g, b, a);
    }

    public sealed class Sprite : Object
    {
        public Sprite(string name) => this.name = name;
    }

    public sealed class AudioClip : Object
    {
        public AudioClip(string name) => this.name = name;
    }

    public class Renderer : Component
    {
        public bool enabled { get; set; } = true;
    }

    public sealed class SpriteRenderer : Renderer
    {
        public Color color = Color.white;
        public Sprite sprite;
        public int sortingOrder;
    }

    public class Collider : Component
    {
        public bool enabled { get; set; } = true;
    }

    public sealed class BoxCollider : Collider
    {
    }

    public sealed class Rigidbody : Component
    {
        /// <summary>
        /// No physics runs in this stub, so gravity never moves a body, unlike Unity.
        /// </summary>
        public bool useGravity = true, isKinematic;
    }

    public sealed class Animator : Behaviour
    {
    }

    public sealed class AudioSource : Behaviour
    {
        public bool isPlaying { get; private set; }
        public AudioClip lastOneShot { get; private set; }
        /// <summary>
        /// Play and Stop only set the flag, so isPlaying stays true after a clip would have ended,
        /// unlike Unity. PlayOneShot only records the clip, and no sound plays.
        /// </summary>
        public void Play() => isPlaying = true;
        public void Stop() => isPlaying = false;
        public void PlayOneShot(AudioClip clip) => lastOneShot = clip;
    }

    public sealed class ParticleSystem : Component
    {
        public bool isPlaying { get; private set; }
        public void Play() => isPlaying = true;
        public void Stop() => isPlaying = false;
    }

    /// <summary>
    /// An orthographic camera at the origin, 5 units up and down; the stand-in's screen points
    /// are world points.
    /// </summary>
    public sealed class Camera : Behaviour
    {
        static Camera current;
        public float aspect = 1.5f;
        internal const float orthographicSize = 5;

        public static Camera main => current ? current : (current = new GameObject("Main Camera").AddComponent<Camera>());

        public Vector3 ScreenToWorldPoint(Vector3 position) => position;
    }

    public enum KeyCode
    {
        /// <summary>
        /// Only Escape exists, with Unity's value 27; Unity defines every key.
        /// </summary>
        Escape = 27
    }

    public static class Input
    {
        public static Vector3 mousePosition { get; internal set; }
        public static bool GetKey(KeyCode key) => Engine.held.Contains(key);
    }

    public static class Application
    {
        /// <summary>
        /// Only prints the address; Unity opens it.
        /// </summary>
        public static void OpenURL(string url) => Engine.Print("Application.OpenURL: " + url);

        public static void Quit()
        {
            Engine.Print("Application.Quit");
            // Only raises the flag that ends the host's read loop, whereas Unity closes the
            // player.
            Engine.QuitRequested = true;
        }
    }

    public static class Debug
    {
        public static void Log(object message) => Engine.Print(Convert.ToString(message, CultureInfo.InvariantCulture));
        public static void LogWarning(object message) => Engine.Print("Warning: " + message);
        public static void LogError(object message) => Engine.Print("Error: " + message);
    }

    public static class Random
    {
        static readonly System.Random random = new System.Random();
        public static int Range(int min, int max) => random.Next(min, max);
    }

    public static class PlayerPrefs
    {
        internal static readonly Dictionary<string, int> ints = new Dictionary<string, int>();
        /// <summary>
        /// Values live only in memory and are cleared by Engine.Reset or lost at exit. Unity saves
        /// PlayerPrefs between runs.
        /// </summary>
        public static int GetInt(string key) => ints.TryGetValue(key, out int value) ? value : 0;
        public static void SetInt(string key, int value) => ints[key] = value;
    }

    [AttributeUsage(AttributeTargets.Class, AllowMultiple = true)]
    public sealed class RequireComponent : Attribute
    {
        internal readonly Type type;
        public RequireComponent(Type type) => this.type = type;
    }

    /// <summary>
    /// Not Unity's API: the player loop that the console host drives. It holds the build list,
    /// loads scenes, runs fixed frames (Start, Update, coroutines, tweens) and hands on the
    /// player's taps, clicks, drags, touches and keys.
    /// </summary>
    public static class Engine
    {
        public const float FrameTime = 0.02f;
        public static readonly List<string> Output = new List<string>();
        public static int Errors { get; private set; }
        public static bool QuitRequested { get; internal set; }
        public static string Scene { get; private set; }
        internal static double time;
        internal static readonly List<GameObject> objects = new List<GameObject>();
        internal static readonly List<Coroutine> routines = new List<Coroutine>();
        internal static readonly HashSet<KeyCode> held = new HashSet<KeyCode>();
        static (string name, Action build)[] buildList = new (string, Action)[0];
        static object pendingLoad;
        static long frames;

        /// <summary>
        /// A fresh player with the given build list: no objects, saved values or ads.
        /// </summary>
        public static void Reset((string name, Action build)[] scenes)
        {
            objects.ToList().ForEach(Kill);
            routines.Clear();
            held.Clear();
            iTween.tweens.Clear();
            PlayerPrefs.ints.Clear();
            Advertisement.ready.Clear();
            RewardBasedVideoAd.Reset();
            Output.Clear();
            Errors = 0;
            QuitRequested = false;
            frames = 0;
            time = 0;
            pendingLoad = null;
            buildList = scenes;
        }

        public static void Print(string line)
        {
            Output.Add(line);
            Console.WriteLine(line);
        }

        /// <summary>
        /// Loads a scene by name or build index: what the last scene made is destroyed, but for
        /// objects kept with DontDestroyOnLoad; the next is built and its scripts started.
        /// </summary>
        public static void Load(object scene)
        {
            int index = scene is int i ? i : Array.FindIndex(buildList, s => s.name == (string)scene);
            if (index < 0 || index >= buildList.Length)
            {
                Print("Error: scene " + scene + " is not in the build list");
                return;
            }
            objects.Where(o => !o.Root().keep).ToList().ForEach(Kill);
            Scene = buildList[index].name;
            Print("Scene loaded: " + Scene + " (" + index + ")");
            buildList[index].build();
            StartScripts();
        }

        internal static void RequestLoad(object scene) => pendingLoad = scene;

        /// <summary>
        /// Carries out a load asked for since the last frame.
        /// </summary>
        public static void Settle()
        {
            object scene = pendingLoad;
            pendingLoad = null;
            if (scene != null)
            {
                Load(scene);
            }
        }

        public static void Frame()
        {
            time = ++frames * (double)FrameTime;
            StartScripts();
            foreach (MonoBehaviour script in Scripts().Where(s => s.started && s.enabled))
            {
                if (script && script.gameObject.activeInHierarchy)
                {
                    script.Receive("Update", null);
                }
            }
            foreach (Coroutine routine in routines.ToList().Where(r => time >= r.resumeAt - 0.001))
            {
                routine.Advance();
            }
            routines.RemoveAll(r => r.done);
            iTween.Step(FrameTime);
            Settle();
        }

        public static void Wait(float seconds)
        {
            for (int i = 0; i < Math.Round(seconds / FrameTime); i++)
            {
                Frame();
            }
        }

        static List<MonoBehaviour> Scripts() => objects.ToList().SelectMany(o => o.components.OfType<MonoBehaviour>()).ToList();

        static void StartScripts()
        {
            foreach (MonoBehaviour script in Scripts().Where(s => !s.started && s.enabled && s.gameObject.activeInHierarchy))
            {
                script.started = true;
                script.Receive("Start", null);
            }
        }

        internal static void Kill(GameObject go)
        {
            if (!go)
            {
                return;
            }
            go.destroyed = true;
            objects.Remove(go);
            go.components.ToList().ForEach(c => { Ended(c); c.destroyed = true; });
            go.transform.children.ToList().ForEach(child => Kill(child.gameObject));
            go.transform.parent = null;
        }

        /// <summary>
        /// Sends OnDestroy to a script whose Start has run, as it goes.
        /// </summary>
        internal static void Ended(Component c)
        {
            if (c is MonoBehaviour script && script.started)
            {
                script.Receive("OnDestroy", null);
            }
        }

        /// <summary>
        /// Runs script code; an exception is printed and counted, as Unity's console would show
        /// it, and play goes on.
        /// </summary>
        internal static object Call(Func<object> code)
        {
            try
            {
                return code();
            }
            catch (Exception e)
            {
                Exception cause = e is TargetInvocationException && e.InnerException != null ? e.InnerException : e;
                Errors++;
                Print("Exception: " + cause.GetType().Name + ": " + cause.Message + " " + cause.StackTrace?.Split('\n')[0].Trim());
                return null;
            }
        }

        /// <summary>
        /// The object of that name, an active one first; no empty one is made.
        /// </summary>
        public static GameObject Lookup(string name, bool activeOnly = false)
        {
            List<GameObject> named = objects.Where(o => o.name == name).ToList();
            return named.FirstOrDefault(o => o.activeInHierarchy) ?? (activeOnly ? null : named.FirstOrDefault());
        }

        /// <summary>
        /// The names of the active objects a pattern names: "Foam*" stands for every name that
        /// starts with "Foam".
        /// </summary>
        public static List<string> Named(string pattern) => !pattern.EndsWith("*") ? new List<string> { pattern }
            : objects.Where(o => o.activeInHierarchy && o.name.StartsWith(pattern.TrimEnd('*'))).Select(o => o.name).Distinct().ToList();

        static bool IsDrag(MonoBehaviour script)
        {
            for (Type t = script.GetType(); t != null; t = t.BaseType)
            {
                if (t.Name == "Drag")
                {
                    return true;
                }
            }
            return false;
        }

        static GameObject Active(string name)
        {
            GameObject go = Lookup(name, true);
            if (go == null)
            {
                Print(name + " is not in the scene or not active");
            }
            return go;
        }

        static bool ScaledToNothing(GameObject go) => go.transform.lossyScale.x == 0 || go.transform.lossyScale.y == 0;

        /// <summary>
        /// A tap reaches a tk2dButton only while it is enabled and its object is on screen: active,
        /// inside the camera's view and not scaled to nothing.
        /// </summary>
        public static void Tap(string name)
        {
            GameObject go = Active(name);
            if (go == null)
            {
                return;
            }
            tk2dButton button = go.Get<tk2dButton>();
            Vector3 at = go.transform.position;
            float height = Camera.orthographicSize, width = height * Camera.main.aspect;
            if (button == null || !button.enabled)
            {
                Print(name + " has no button on");
            }
            else if (Math.Abs(at.x) > width || Math.Abs(at.y) > height || ScaledToNothing(go))
            {
                Print(name + " is out of view");
            }
            else if (button.targetObject)
            {
                button.targetObject.SendMessage(button.messageName);
            }
        }

        /// <summary>
        /// A click reaches a UI Button only while it is enabled, interactable and its object is
        /// not scaled to nothing.
        /// </summary>
        public static void Click(string name)
        {
            GameObject go = Active(name);
            if (go == null)
            {
                return;
            }
            Button button = go.Get<Button>();
            if (button == null)
            {
                Print(name + " has no UI button");
            }
            else if (ScaledToNothing(go))
            {
                Print(name + " is out of view");
            }
            else if (button.enabled && button.interactable)
            {
                Call(() => { button.onClick.Invoke(); return null; });
            }
            else
            {
                Print(name + " is not interactable");
            }
        }

        public static void Drag(string name, float x, float y)
        {
            GameObject go = Active(name);
            Input.mousePosition = new Vector3(x, y, 0);
            go?.SendMessage("OnMouseDown");
            go?.SendMessage("OnMouseDrag");
            go?.SendMessage("OnMouseUp");
        }

        /// <summary>
        /// Sends OnTriggerEnter (or OnTriggerExit) both ways, only while both objects are active
        /// and both have an enabled collider.
        /// </summary>
        public static void Touch(string a, string b, bool enter = true)
        {
            GameObject first = Active(a), second = Active(b);
            Collider one = first?.Get<Collider>(), other = second?.Get<Collider>();
            if (!one || !other || !one.enabled || !other.enabled)
            {
                if (first && second)
                {
                    Print(a + " and " + b + " have no colliders on");
                }
                return;
            }
            first.SendMessage(enter ? "OnTriggerEnter" : "OnTriggerExit", other);
            second.SendMessage(enter ? "OnTriggerEnter" : "OnTriggerExit", one);
        }

        /// <summary>
        /// Holds the key down for a number of frames.
        /// </summary>
        public static void Key(KeyCode key, int count)
        {
            held.Add(key);
            for (int i = 0; i < count; i++)
            {
                Frame();
            }
            held.Remove(key);
        }

        public static void Show(string name)
        {
            GameObject go = Lookup(name);
            if (go == null)
            {
                Print(name + " is not in the scene");
                return;
            }
            string On(bool? enabled) => enabled == null ? "-" : enabled.Value ? "on" : "off";
            Renderer renderer = go.Get<Renderer>();
            Image image = go.Get<Image>();
            Collider collider = go.Get<Collider>();
            MonoBehaviour drag = go.components.OfType<MonoBehaviour>().FirstOrDefault(IsDrag);
            Print(string.Format(CultureInfo.InvariantCulture,
                "{0}: active={1} position={2} scale={3} rotation={4:F1} renderer={5} button={6} collider={7} animator={8} drag={9}",
                name, go.activeInHierarchy, go.transform.position, go.transform.localScale, go.transform.localEulerAngles.z,
                On(renderer ? renderer.enabled : image ? image.enabled : null),
                On(go.Get<tk2dButton>()?.enabled ?? go.Get<Button>()?.interactable),
                On(collider ? collider.enabled : null), On(go.Get<Animator>()?.enabled), On(drag?.enabled)));
        }
    }
}
