// Unity 引擎的替身（stand-in）：这台机器没有 Unity，这里只给出游戏脚本调用的成员，
// 照 Unity 的行为让脚本能跑起来。它不是 Unity，不渲染、不出声，只记录状态。
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
    public class Object
    {
        internal bool destroyed;
        public virtual string name { get; set; }

        // Unity 里被 Destroy 的对象与 null 相等
        public static bool operator ==(Object a, Object b)
        {
            bool aNull = a is null || a.destroyed, bNull = b is null || b.destroyed;
            return aNull || bNull ? aNull && bNull : ReferenceEquals(a, b);
        }
        public static bool operator !=(Object a, Object b) => !(a == b);
        public override bool Equals(object other) => other is Object o ? this == o : other is null && destroyed;
        public override int GetHashCode() => base.GetHashCode();

        /// <summary>
        /// Destruction takes effect at once here. The object compares equal to null right away, and
        /// a destroyed component drops out of GetComponent immediately. Unity delays actual
        /// destruction until after the current Update loop.
        /// </summary>
        public static void Destroy(Object obj)
        {
            if (obj is GameObject go) go.DestroyTree();
            else if (obj is Component c) { c.destroyed = true; c.gameObject.components.Remove(c); }
        }

        // 复制整棵物体树和它的组件；事件是新的，树内的引用指向复制品
        public static T Instantiate<T>(T original, Transform parent) where T : Object
        {
            GameObject source = original as GameObject ?? ((Component)(Object)original).gameObject;
            var map = new Dictionary<Object, Object>();
            GameObject copy = source.CopyTree(parent, map);
            copy.name = source.name + "(Clone)";
            foreach (var pair in map) if (pair.Value is Component c && !(c is Transform)) c.RemapFields(map);
            if (copy.activeInHierarchy) Player.Awaken(copy);
            return (T)map[original];
        }
    }

    public sealed class GameObject : Object
    {
        internal readonly List<Component> components = new List<Component>();
        internal bool active = true;
        internal bool isPrefab;
        public Transform transform { get; }

        public GameObject(string name)
        {
            this.name = name;
            transform = new Transform { gameObject = this };
            components.Add(transform);
            Player.AddRoot(this);
        }

        public bool activeSelf => active;
        public bool activeInHierarchy => active && !destroyed && !isPrefab && (transform.parent is null || transform.parent.gameObject.activeInHierarchy);
        public GameObject gameObject => this;

        public T AddComponent<T>() where T : Component, new()
        {
            var c = new T { gameObject = this };
            components.Add(c);
            if (c is MonoBehaviour mb) Player.Register(mb);
            return c;
        }

        public T GetComponent<T>() => components.OfType<T>().FirstOrDefault();

        public void SetActive(bool value)
        {
            if (active == value) return;
            active = value;
            if (activeInHierarchy) Player.Awaken(this);
        }

        // 只找场景里激活的物体，路径从根物体开始
        public static GameObject Find(string path)
        {
            string[] parts = path.Split('/');
            GameObject root = Player.Roots().FirstOrDefault(r => r.name == parts[0]);
            if (root is null) return null;
            Transform t = parts.Length == 1 ? root.transform : root.transform.Find(string.Join("/", parts.Skip(1)));
            return t != null && t.gameObject.activeInHierarchy ? t.gameObject : null;
        }

        internal IEnumerable<GameObject> Tree() => new[] { this }.Concat(transform.children.SelectMany(c => c.gameObject.Tree()));

        internal void DestroyTree()
        {
            foreach (var go in Tree().ToList())
            {
                go.destroyed = true;
                foreach (var c in go.components) c.destroyed = true;
            }
            transform.SetParent(null);
            Player.Forget(this);
        }

        internal GameObject CopyTree(Transform parent, Dictionary<Object, Object> map)
        {
            var copy = new GameObject(name) { active = active };
            map[this] = copy;
            map[transform] = copy.transform;
            copy.transform.SetParent(parent);
            foreach (var c in components.Where(c => !(c is Transform)))
            {
                var clone = c.CloneComponent(copy);
                copy.components.Add(clone);
                map[c] = clone;
                if (clone is MonoBehaviour mb) Player.Register(mb);
            }
            foreach (var child in transform.children.ToList()) child.gameObject.CopyTree(copy.transform, map);
            return copy;
        }
    }

    public class Component : Object
    {
        public GameObject gameObject { get; internal set; }
        public Transform transform => gameObject.transform;
        public override string name { get => gameObject.name; set => gameObject.name = value; }
        public T GetComponent<T>() => gameObject.GetComponent<T>();

        internal virtual Component CloneComponent(GameObject owner)
        {
            var clone = (Component)MemberwiseClone();
            clone.gameObject = owner;
            return clone;
        }

        // 复制品里的事件换成新的，指向原树的引用换成复制品
        internal void RemapFields(Dictionary<Object, Object> map)
        {
            for (Type t = GetType(); t != typeof(Component); t = t.BaseType)
                foreach (var f in t.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
                {
                    object v = f.GetValue(this);
                    if (v is Events.UnityEventBase) f.SetValue(this, Activator.CreateInstance(f.FieldType));
                    else if (v is Object o && map.TryGetValue(o, out var mapped)) f.SetValue(this, mapped);
                }
            OnCloned();
        }

        internal virtual void OnCloned() { }
    }

    public class Transform : Component
    {
        internal readonly List<Transform> children = new List<Transform>();
        public Transform parent { get; private set; }
        public int childCount => children.Count;

        public void SetParent(Transform newParent)
        {
            if (parent is null && newParent != null) Player.Forget(gameObject);
            parent?.children.Remove(this);
            parent = newParent;
            newParent?.children.Add(this);
        }

        public Transform GetChild(int index) => children[index];

        // 按子物体名字或路径查找，未激活的也能找到
        public Transform Find(string path)
        {
            Transform t = this;
            foreach (string part in path.Split('/'))
            {
                t = t.children.FirstOrDefault(c => c.name == part);
                if (t is null) return null;
            }
            return t;
        }
    }

    public class Behaviour : Component
    {
        /// <summary>
        /// This is a plain field here, so turning it on or off calls no OnEnable or OnDisable,
        /// unlike Unity, where enabled is a property that triggers them.
        /// </summary>
        public bool enabled = true;
    }

    public class MonoBehaviour : Behaviour
    {
        internal bool awoken, started;

        public Coroutine StartCoroutine(IEnumerator routine)
        {
            var co = new Coroutine(this, routine);
            Player.StartCoroutine(co);
            return co;
        }

        internal override Component CloneComponent(GameObject owner)
        {
            var clone = (MonoBehaviour)base.CloneComponent(owner);
            clone.awoken = clone.started = false;
            return clone;
        }
    }

    public class YieldInstruction { }

    public sealed class WaitForSeconds : YieldInstruction
    {
        internal readonly float seconds;
        public WaitForSeconds(float seconds) { this.seconds = seconds; }
    }

    public sealed class Coroutine : YieldInstruction
    {
        internal readonly MonoBehaviour owner;
        internal readonly IEnumerator routine;
        internal double resumeAt;
        internal bool done;

        internal Coroutine(MonoBehaviour owner, IEnumerator routine) { this.owner = owner; this.routine = routine; }

        // 运行到下一个 yield，记下何时再继续
        internal void Step()
        {
            if (!routine.MoveNext()) { done = true; return; }
            resumeAt = routine.Current is WaitForSeconds w ? Time.time + w.seconds : Time.time;
        }

        internal bool Ready => Time.time >= resumeAt - 1e-6;
    }

    public static class Time
    {
        internal static double time;
        public static float timeScale { get; set; } = 1;
        public static float deltaTime { get; internal set; }
    }

    public static class Random
    {
        static uint x, y, z, w;
        static Random() { InitState(Environment.TickCount); }

        public static void InitState(int seed)
        {
            x = (uint)seed;
            y = x * 1812433253u + 1;
            z = y * 1812433253u + 1;
            w = z * 1812433253u + 1;
        }

        static uint Next()
        {
            uint t = x ^ (x << 11);
            x = y; y = z; z = w;
            return w = w ^ (w >> 19) ^ t ^ (t >> 8);
        }

        // 整数：不含 max；max 等于 min 时返回 min
        public static int Range(int min, int max) => max <= min ? min : min + (int)(Next() % (uint)(max - min));

        // 小数：两端都含
        public static float Range(float min, float max) => min + (max - min) * ((Next() & 0x7FFFFF) / (float)0x7FFFFF);
    }

    public enum KeyCode { B, W }

    public static class Input
    {
        internal static readonly HashSet<KeyCode> keysDown = new HashSet<KeyCode>();
        public static bool GetKeyDown(KeyCode key) => keysDown.Contains(key);
    }

    public static class Application
    {
        // 存档目录：环境变量 UNITY_PERSISTENT_DATA_PATH 可以把它指到别处
        public static string persistentDataPath
        {
            get
            {
                string path = Environment.GetEnvironmentVariable("UNITY_PERSISTENT_DATA_PATH") ??
                    Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData, Environment.SpecialFolderOption.Create), "unity3d", "ShopOwner");
                Directory.CreateDirectory(path);
                return path.TrimEnd('/');
            }
        }
    }

    public static class PlayerPrefs
    {
        static Dictionary<string, int> prefs;
        static string file;

        static Dictionary<string, int> Prefs()
        {
            string path = Path.Combine(Application.persistentDataPath, "PlayerPrefs.json");
            if (prefs is null || file != path)
            {
                file = path;
                prefs = File.Exists(path) ? Newtonsoft.Json.JsonConvert.DeserializeObject<Dictionary<string, int>>(File.ReadAllText(path)) : new Dictionary<string, int>();
            }
            return prefs;
        }

        public static bool HasKey(string key) => Prefs().ContainsKey(key);
        public static int GetInt(string key) => Prefs().TryGetValue(key, out int v) ? v : 0;
        public static void SetInt(string key, int value) => Prefs()[key] = value;
        /// <summary>
        /// Values reach disk only through Save in this stub, whereas Unity also writes PlayerPrefs
        /// to disk when the application quits.
        /// </summary>
        public static void Save()
        {
            string json = Newtonsoft.Json.JsonConvert.SerializeObject(Prefs());
            File.WriteAllText(file, json);
        }
    }

    public static class Debug
    {
        // 日志写进存档目录的 Player.log，不上屏幕
        public static void Log(object message) => File.AppendAllText(Path.Combine(Application.persistentDataPath, "Player.log"), message + "\n");
    }

    public struct Color
    {
        public float r, g, b, a;
        public Color(float r, float g, float b, float a = 1) { this.r = r; this.g = g; this.b = b; this.a = a; }
        public static Color green => new Color(0, 1, 0);
        public static Color red => new Color(1, 0, 0);
        public static Color black => new Color(0, 0, 0);
    }

    public static class Mathf
    {
        public static float Round(float f) => (float)Math.Round(f);
    }

    public sealed class AudioClip : Object
    {
        public AudioClip(string name) { this.name = name; }
    }

    public sealed class Sprite : Object
    {
        public Sprite(string name) { this.name = name; }
    }

    public class AudioSource : Behaviour
    {
        public float volume = 1;
        public AudioClip clip;
        public bool isPlaying { get; private set; }
        /// <summary>
        /// Play only sets a flag, so isPlaying stays true until Stop is called, whereas in Unity it
        /// turns false on its own when the clip finishes playing.
        /// </summary>
        public void Play() => isPlaying = true;
        public void Stop() => isPlaying = false;
    }

    [AttributeUsage(AttributeTargets.Field)]
    public class HeaderAttribute : Attribute
    {
        /// <summary>
        /// The header text is dropped here, while Unity keeps it in the attribute's header field.
        /// </summary>
        public HeaderAttribute(string header) { }
    }
}
