// Unity 播放器的替身（stand-in）：加载场景、跑帧（Awake、Start、Update、协程、缩放时间）、卸载场景。
// 宿主程序（example/）和测试用它代替 Unity 引擎的主循环。
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
    /// <summary>
    /// Keeps the lists of top-level objects, scripts and coroutines, builds a scene with Awake
    /// deferred until it is complete, and advances time in fixed 0.02 s frames: Start, then Update,
    /// then due coroutines.
    /// </summary>
    public static class Player
    {
        public const float FrameTime = 0.02f;

        static readonly List<GameObject> roots = new List<GameObject>();
        static readonly List<MonoBehaviour> behaviours = new List<MonoBehaviour>();
        static readonly List<Coroutine> coroutines = new List<Coroutine>();
        static bool loading;

        // 建场景：build 里建的物体先连好字段，再按创建顺序 Awake，然后第一帧 Start
        public static void Load(Action build)
        {
            Unload();
            // Unity leaves the current culture alone. Here every Load makes number parsing and
            // formatting culture-invariant.
            CultureInfo.CurrentCulture = CultureInfo.InvariantCulture;
            loading = true;
            try { build(); }
            finally { loading = false; }
            foreach (var mb in behaviours.ToList()) Awake(mb);
            Frame(0);
        }

        // 卸载场景：所有物体销毁，时间、协程、按键归零，下一个场景干净地开始
        public static void Unload()
        {
            foreach (var go in roots.ToList()) go.DestroyTree();
            roots.Clear();
            behaviours.Clear();
            coroutines.Clear();
            Input.keysDown.Clear();
            Time.time = 0;
            Time.timeScale = 1;
            Time.deltaTime = 0;
        }

        // 把物体树变成预制体：不在场景里，不运行，也找不到
        public static GameObject Prefab(GameObject go)
        {
            roots.Remove(go);
            foreach (var o in go.Tree()) o.isPrefab = true;
            return go;
        }

        public static void Frame() => Frame(FrameTime);

        // 一帧：没 Start 过的先 Start，再 Update，再继续到时的协程
        public static void Frame(float dt)
        {
            Time.deltaTime = dt * Time.timeScale;
            Time.time += Time.deltaTime;
            behaviours.RemoveAll(mb => mb.destroyed);
            foreach (var mb in behaviours.ToList())
                if (Running(mb) && !mb.started)
                {
                    mb.started = true;
                    Call(mb, "Start");
                }
            foreach (var mb in behaviours.ToList())
                if (Running(mb) && mb.started) Call(mb, "Update");
            foreach (var co in coroutines.ToList())
            {
                if (co.owner.destroyed || !co.owner.gameObject.activeInHierarchy) co.done = true;
                else if (co.Ready) co.Step();
            }
            coroutines.RemoveAll(co => co.done);
            Input.keysDown.Clear();
        }

        // 按游戏外的真实秒数跑帧，游戏时间按 timeScale 流逝
        public static void Wait(float seconds)
        {
            for (int i = (int)Math.Round(seconds / FrameTime); i > 0; i--) Frame();
        }

        // 按下一个键，持续一帧
        public static void Key(KeyCode key)
        {
            Input.keysDown.Add(key);
            Frame();
        }

        public static IEnumerable<GameObject> Roots() => roots.Where(r => !r.destroyed && !r.isPrefab);

        internal static void AddRoot(GameObject go) => roots.Add(go);

        internal static void Register(MonoBehaviour mb)
        {
            behaviours.Add(mb);
            if (!loading && mb.gameObject.activeInHierarchy) Awake(mb);
        }

        internal static void Forget(GameObject go)
        {
            int i = roots.LastIndexOf(go);
            if (i >= 0) roots.RemoveAt(i);
        }

        // 物体被激活：树下第一次激活的脚本 Awake
        internal static void Awaken(GameObject go)
        {
            if (loading) return;
            foreach (var mb in go.Tree().SelectMany(o => o.components).OfType<MonoBehaviour>().ToList()) Awake(mb);
        }

        internal static void StartCoroutine(Coroutine co)
        {
            co.Step();
            if (!co.done) coroutines.Add(co);
        }

        static bool Running(MonoBehaviour mb) => !mb.destroyed && mb.awoken && mb.enabled && mb.gameObject.activeInHierarchy;

        static void Awake(MonoBehaviour mb)
        {
            if (mb.awoken || mb.destroyed || !mb.gameObject.activeInHierarchy) return;
            mb.awoken = true;
            Call(mb, "Awake");
        }

        static readonly Dictionary<(Type, string), MethodInfo> methods = new Dictionary<(Type, string), MethodInfo>();

        static void Call(MonoBehaviour mb, string name)
        {
            var key = (mb.GetType(), name);
            if (!methods.TryGetValue(key, out var m))
            {
                for (Type t = key.Item1; m is null && t != typeof(MonoBehaviour); t = t.BaseType)
                    m = t.GetMethod(name, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly, Type.EmptyTypes);
                methods[key] = m;
            }
            try { m?.Invoke(mb, null); }
            catch (TargetInvocationException e) { System.Runtime.ExceptionServices.ExceptionDispatchInfo.Capture(e.InnerException).Throw(); }
        }
    }
}
