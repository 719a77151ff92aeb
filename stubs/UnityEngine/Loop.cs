// Stand-in for the Unity engine: the MonoBehaviour lifecycle, coroutines, Time and the frame loop.
// A host drives it with EngineLoop.Run (frames of 0.02 s, one fixed step each).
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using UnityEngine.SceneManagement;

namespace UnityEngine
{
    public class YieldInstruction { }

    public class WaitForSeconds : YieldInstruction
    {
        internal readonly float seconds;
        public WaitForSeconds(float seconds) { this.seconds = seconds; }
    }

    public sealed class WaitForFixedUpdate : YieldInstruction { }

    public abstract class CustomYieldInstruction : IEnumerator
    {
        public abstract bool keepWaiting { get; }
        public object Current => null;
        public bool MoveNext() => keepWaiting;
        public void Reset() { }
    }

    /// <summary>
    /// AsyncOperation here has only isDone, which Complete sets, and lacks the progress,
    /// allowSceneActivation and completed event that Unity's AsyncOperation has.
    /// </summary>
    public class AsyncOperation : YieldInstruction
    {
        public bool isDone { get; internal set; }
        internal void Complete() { isDone = true; }
    }

    public sealed class Coroutine : YieldInstruction
    {
        internal readonly MonoBehaviour owner;
        internal readonly string methodName;
        internal readonly IEnumerator routine;
        internal readonly Stack<IEnumerator> stack = new Stack<IEnumerator>();
        internal object waitingFor;
        internal float resumeAt;
        internal int yieldFrame;
        internal bool done;

        internal Coroutine(MonoBehaviour owner, IEnumerator routine, string methodName)
        {
            this.owner = owner;
            this.routine = routine;
            this.methodName = methodName;
            stack.Push(routine);
        }
    }

    /// <summary>
    /// Time here has no timeScale and no unscaled clock, unlike Unity, so time only moves by the
    /// fixed step that Frame adds.
    /// </summary>
    public static class Time
    {
        public static float time { get; internal set; }
        public static float deltaTime { get; internal set; } = 0.02f;
        public static float fixedDeltaTime { get; set; } = 0.02f;
        public static int frameCount { get; internal set; }
    }

    /// <summary>
    /// This stub's MonoBehaviour offers only the coroutine calls, without Unity's Invoke,
    /// InvokeRepeating and CancelInvoke.
    /// </summary>
    public class MonoBehaviour : Behaviour
    {
        internal bool awoken, started;
        internal List<Coroutine> coroutines = new List<Coroutine>();

        public Coroutine StartCoroutine(string methodName) => StartCoroutine(methodName, null);
        public Coroutine StartCoroutine(string methodName, object value)
        {
            MethodInfo m = EngineLoop.FindMethod(GetType(), methodName, value == null ? 0 : 1);
            if (m == null) { Debug.LogError("Coroutine '" + methodName + "' couldn't be started!"); return null; }
            var routine = (IEnumerator)m.Invoke(this, value == null ? null : new[] { value });
            return EngineLoop.Start(this, routine, methodName);
        }
        public Coroutine StartCoroutine(IEnumerator routine) => EngineLoop.Start(this, routine, null);

        public void StopCoroutine(string methodName) => Stop(c => c.methodName == methodName);
        public void StopCoroutine(Coroutine routine) => Stop(c => c == routine);
        public void StopAllCoroutines() => Stop(c => true);
        private void Stop(Func<Coroutine, bool> which)
        {
            foreach (Coroutine c in coroutines.Where(which).ToList()) { c.done = true; coroutines.Remove(c); }
        }


        internal override Component CloneComponent()
        {
            MonoBehaviour m = (MonoBehaviour)base.CloneComponent();
            m.awoken = m.started = false;
            m.coroutines = new List<Coroutine>();
            return m;
        }
    }

    /// <summary>The frame loop that a host (the example, the tests) drives, as the engine's player loop would.</summary>
    public static class EngineLoop
    {
        private static readonly List<(float at, Action action)> timers = new List<(float, Action)>();
        private static readonly List<Action> nextFrame = new List<Action>();
        private static readonly List<Object> toDestroy = new List<Object>();
        private const BindingFlags Any = BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic;

        /// <summary>Exceptions thrown by scripts (logged and kept, as the engine goes on after them).</summary>
        public static readonly List<Exception> Exceptions = new List<Exception>();

        /// <summary>Runs frames until the condition holds or maxFrames have run; returns whether it holds.</summary>
        public static bool Run(int maxFrames, Func<bool> until = null)
        {
            for (int i = 0; i < maxFrames; i++)
            {
                if (until != null && until()) return true;
                Frame();
            }
            return until == null || until();
        }

        /// <summary>Unloads every scene and clears the loop: a fresh engine for the next run.</summary>
        public static void Reset()
        {
            foreach (Scene s in SceneManager.loaded.ToList()) SceneManager.Unload(s);
            SceneManager.loaded.Clear();
            SceneManager.active = default;
            SceneManager.ClearHandlers();
            timers.Clear();
            nextFrame.Clear();
            toDestroy.Clear();
            Exceptions.Clear();
            Time.time = 0f;
            Time.frameCount = 0;
            Resources.registered.Clear();
            Physics.Reset();
        }

        internal static void Frame()
        {
            Time.frameCount++;
            // Every frame here lasts exactly fixedDeltaTime, while Unity's deltaTime follows the
            // real time each frame took.
            Time.deltaTime = Time.fixedDeltaTime;
            Time.time += Time.deltaTime;

            foreach (Action a in nextFrame.ToList()) { nextFrame.Remove(a); Guard(a); }
            foreach (var t in timers.Where(t => t.at <= Time.time).ToList()) { timers.Remove(t); Guard(t.action); }

            List<MonoBehaviour> live = Behaviours();
            foreach (MonoBehaviour mb in live)
                if (!mb.started && mb.isActiveAndEnabled) { mb.started = true; Invoke(mb, "Start", null); }

            live = Behaviours();
            // Each frame here runs exactly one FixedUpdate pass and one physics step, whereas
            // Unity may run none or several fixed steps in a frame, depending on elapsed time.
            foreach (MonoBehaviour mb in live) if (mb.isActiveAndEnabled) Invoke(mb, "FixedUpdate", null);
            Physics.Step(Time.fixedDeltaTime);
            Resume(live, y => y is WaitForFixedUpdate);

            foreach (MonoBehaviour mb in Behaviours()) if (mb.isActiveAndEnabled) Invoke(mb, "Update", null);
            Resume(Behaviours(), y => !(y is WaitForFixedUpdate));
            foreach (MonoBehaviour mb in Behaviours()) if (mb.isActiveAndEnabled) Invoke(mb, "LateUpdate", null);

            foreach (Object o in toDestroy.ToList()) DestroyNow(o);
            toDestroy.Clear();
        }

        internal static List<MonoBehaviour> Behaviours() =>
            AllObjects().SelectMany(g => g.components.OfType<MonoBehaviour>()).Where(m => !m.destroyed).ToList();

        internal static IEnumerable<GameObject> AllObjects() =>
            SceneManager.loaded.SelectMany(s => s.data.roots.ToList()).Where(g => !g.destroyed).SelectMany(g => g.SelfAndDescendants()).ToList();

        internal static Scene SceneForNewObject()
        {
            if (SceneManager.loading.IsValid()) return SceneManager.loading;
            if (!SceneManager.active.IsValid()) SceneManager.CreateScene("Untitled");
            return SceneManager.active;
        }

        internal static void NextFrame(Action a) => nextFrame.Add(a);
        internal static void After(float seconds, Action a) => timers.Add((Time.time + seconds, a));

        internal static void Added(MonoBehaviour mb)
        {
            if (mb.gameObject.activeInHierarchy) Wake(mb);
        }

        private static void Wake(MonoBehaviour mb)
        {
            if (!mb.awoken) { mb.awoken = true; Invoke(mb, "Awake", null); }
            if (mb.enabled && mb.gameObject.activeInHierarchy) Invoke(mb, "OnEnable", null);
        }

        internal static void EnabledChanged(MonoBehaviour mb)
        {
            if (!mb.gameObject.activeInHierarchy) return;
            if (mb.enabled) Wake(mb);
            else Invoke(mb, "OnDisable", null);
        }

        internal static void ActivationChanged(GameObject go, bool wasActive)
        {
            bool now = go.activeInHierarchy;
            if (now == wasActive) return;
            foreach (GameObject g in go.SelfAndDescendants().ToList())
            {
                if (g != go && !g.activeSelf) continue;
                foreach (MonoBehaviour mb in g.components.OfType<MonoBehaviour>().ToList())
                {
                    if (now) Wake(mb);
                    else
                    {
                        mb.StopAllCoroutines();
                        if (mb.enabled && mb.awoken) Invoke(mb, "OnDisable", null);
                    }
                }
            }
        }

        internal static void DestroyAtEndOfFrame(Object o) { if (!toDestroy.Contains(o)) toDestroy.Add(o); }

        internal static void DestroyNow(Object o)
        {
            if (o is null || o.destroyed) return;
            if (o is GameObject go)
            {
                foreach (GameObject g in go.SelfAndDescendants().ToList())
                    foreach (Component c in g.components.ToList()) DestroyComponent(c);
                foreach (GameObject g in go.SelfAndDescendants().ToList()) g.destroyed = true;
                go.transform.parentRef?.children.Remove(go.transform);
                if (go.transform.parentRef == null && go.sceneData != null) go.sceneData.roots.Remove(go);
            }
            else if (o is Component c) DestroyComponent(c);
            else o.destroyed = true;
        }

        private static void DestroyComponent(Component c)
        {
            if (c is MonoBehaviour mb)
            {
                mb.StopAllCoroutines();
                if (mb.awoken && mb.isActiveAndEnabled) Invoke(mb, "OnDisable", null);
                if (mb.awoken) Invoke(mb, "OnDestroy", null);
            }
            if (!(c is Transform)) c.gameObject.components.Remove(c);
            c.destroyed = true;
        }

        internal static MethodInfo FindMethod(Type type, string name, int args)
        {
            for (Type t = type; t != null && t != typeof(MonoBehaviour); t = t.BaseType)
            {
                MethodInfo m = t.GetMethods(Any | BindingFlags.DeclaredOnly)
                    .FirstOrDefault(x => x.Name == name && x.GetParameters().Length == args);
                if (m != null) return m;
            }
            return null;
        }

        // Calls a script's message (Awake, Start, Update, a SendMessage...), as the engine does: a missing one is skipped,
        // an exception is logged and the loop goes on. A message that returns IEnumerator starts as a coroutine.
        internal static void Invoke(MonoBehaviour mb, string name, object arg)
        {
            MethodInfo m = FindMethod(mb.GetType(), name, arg == null ? 0 : 1) ?? (arg != null ? FindMethod(mb.GetType(), name, 0) : null);
            if (m == null) return;
            Guard(() =>
            {
                object r = m.Invoke(mb, m.GetParameters().Length == 0 ? null : new[] { arg });
                if (r is IEnumerator e) Start(mb, e, name);
            });
        }

        private static void Guard(Action a)
        {
            try { a(); }
            catch (Exception e)
            {
                Exception inner = e is TargetInvocationException t && t.InnerException != null ? t.InnerException : e;
                Exceptions.Add(inner);
                Debug.LogException(inner);
            }
        }

        internal static Coroutine Start(MonoBehaviour owner, IEnumerator routine, string name)
        {
            if (routine == null) return null;
            if (!owner.gameObject.activeInHierarchy)
            {
                Debug.LogError("Coroutine couldn't be started because the the game object '" + owner.name + "' is inactive!");
                return null;
            }
            var c = new Coroutine(owner, routine, name);
            owner.coroutines.Add(c);
            Step(c);
            return c;
        }

        private static void Resume(List<MonoBehaviour> behaviours, Func<object, bool> phase)
        {
            foreach (MonoBehaviour mb in behaviours)
                foreach (Coroutine c in mb.coroutines.ToList())
                    if (!c.done && phase(c.waitingFor) && Ready(c)) Step(c);
        }

        private static bool Ready(Coroutine c)
        {
            switch (c.waitingFor)
            {
                case Coroutine other: return other.done;
                case WaitForSeconds _: return Time.time >= c.resumeAt - 1e-4f;
                case AsyncOperation op: return op.isDone;
                case CustomYieldInstruction cy: return !cy.keepWaiting;
                default: return Time.frameCount > c.yieldFrame;
            }
        }

        private static void Step(Coroutine c)
        {
            while (!c.done)
            {
                IEnumerator top = c.stack.Peek();
                bool more = false;
                try { more = top.MoveNext(); }
                catch (Exception e) { Exceptions.Add(e); Debug.LogException(e); c.done = true; break; }
                if (c.done) break;
                if (!more)
                {
                    c.stack.Pop();
                    if (c.stack.Count == 0) { c.done = true; break; }
                    continue;
                }
                object y = top.Current;
                if (y is IEnumerator nested && !(y is CustomYieldInstruction)) { c.stack.Push(nested); continue; }
                c.waitingFor = y;
                c.yieldFrame = Time.frameCount;
                if (y is WaitForSeconds w) c.resumeAt = Time.time + w.seconds;
                if (Ready(c) && (y is Coroutine || y is AsyncOperation || y is CustomYieldInstruction)) continue;
                return;
            }
            c.owner.coroutines.Remove(c);
        }
    }
}
