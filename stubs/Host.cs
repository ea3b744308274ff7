// Stand-in for the Unity engine (not Unity): the player loop. The host (a test or the start program)
// calls Host.RunFrame to run one frame; messages, Invoke, coroutines and Destroy are carried out here.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
    public static class Host
    {
        public const float FrameTime = 0.02f;
        internal static readonly List<GameObject> roots = new List<GameObject>();
        static readonly List<(Object obj, float at)> pendingDestroy = new List<(Object, float)>();
        static readonly Dictionary<(Type, string), MethodInfo> methods = new Dictionary<(Type, string), MethodInfo>();

        /// <summary>Exceptions thrown by messages, Invoke and coroutines: logged, and the frame goes on.</summary>
        public static readonly List<Exception> Errors = new List<Exception>();
        /// <summary>Keys the host presses for the next frame (Input.GetKeyDown).</summary>
        public static readonly HashSet<KeyCode> KeysDown = new HashSet<KeyCode>();
        public static int FrameCount { get; private set; }

        /// <summary>Runs one frame: Start, FixedUpdate, Update, Invoke, coroutines, then deferred Destroy.</summary>
        public static void RunFrame()
        {
            // Each frame sends FixedUpdate exactly once, between Start and Update; Unity runs
            // FixedUpdate zero or more times per frame on its own fixed timestep.
            List<MonoBehaviour> live = Behaviours().ToList();
            foreach (MonoBehaviour mb in live)
                if (!mb.started && Runs(mb)) { mb.started = true; Send(mb, "Start"); }
            foreach (MonoBehaviour mb in live) if (Runs(mb) && mb.started) Send(mb, "FixedUpdate");
            foreach (MonoBehaviour mb in live) if (Runs(mb) && mb.started) Send(mb, "Update");
            Time.Advance(FrameTime);
            foreach (MonoBehaviour mb in live)
            {
                foreach (Invocation inv in mb.invokes.Where(i => i.due <= Time.time).ToList())
                {
                    if (mb.destroyed) break;
                    if (inv.repeat < 0) mb.invokes.Remove(inv); else inv.due += inv.repeat;
                    Call(mb, inv.method);
                }
                foreach (Routine r in mb.routines.ToList())
                    if (!mb.destroyed && mb.routines.Contains(r) && r.resumeAt <= Time.time) Step(mb, r);
            }
            KeysDown.Clear();
            FrameCount++;
            EndOfFrame();
        }

        public static void RunFrames(int count) { for (int i = 0; i < count; i++) RunFrame(); }
        public static void RunSeconds(float seconds) { RunFrames((int)Math.Ceiling(seconds / FrameTime)); }

        /// <summary>Destroys every object, clears the errors and the clock: a fresh engine for a test.</summary>
        public static void Reset()
        {
            foreach (GameObject go in roots.ToList()) go.DestroyNow();
            roots.Clear();
            pendingDestroy.Clear();
            Errors.Clear();
            KeysDown.Clear();
            PlayerPrefs.Flush();
            Time.Reset();
            SceneManagement.SceneManager.Reset();
        }

        static bool Runs(MonoBehaviour mb) { return !mb.destroyed && mb.enabled && mb.gameObject.activeInHierarchy; }

        internal static IEnumerable<GameObject> LiveRoots() { return roots.Where(r => !r.destroyed).ToList(); }
        internal static IEnumerable<GameObject> AllObjects()
        {
            foreach (GameObject r in LiveRoots())
                foreach (GameObject g in Tree(r)) yield return g;
        }
        static IEnumerable<GameObject> Tree(GameObject g)
        {
            yield return g;
            foreach (Transform c in g.transform.children.ToList())
                foreach (GameObject d in Tree(c.gameObject)) yield return d;
        }
        static IEnumerable<MonoBehaviour> Behaviours()
        {
            return AllObjects().SelectMany(g => g.components.OfType<MonoBehaviour>().ToList());
        }

        internal static void Awaken(Component c)
        {
            if (c is MonoBehaviour mb && !mb.awoken) { mb.awoken = true; Send(mb, "Awake"); }
        }
        /// <summary>
        /// Only Awake is sent when an object becomes active, and nothing is sent when it is
        /// deactivated or a Behaviour's enabled flag changes; Unity also sends OnEnable and
        /// OnDisable.
        /// </summary>
        internal static void Activated(GameObject g)
        {
            foreach (GameObject d in Tree(g).Where(d => d.activeInHierarchy).ToList())
                foreach (Component c in d.components.ToList()) Awaken(c);
        }
        internal static void Deactivated(GameObject g)
        {
            foreach (GameObject d in Tree(g))
                foreach (MonoBehaviour mb in d.components.OfType<MonoBehaviour>()) mb.routines.Clear();
        }

        internal static MethodInfo Find(Type type, string name)
        {
            if (!methods.TryGetValue((type, name), out MethodInfo m))
            {
                for (Type t = type; t != null && m == null; t = t.BaseType)
                    m = t.GetMethods(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly)
                         .Where(x => x.Name == name).OrderBy(x => x.GetParameters().Length).FirstOrDefault();
                methods[(type, name)] = m;
            }
            return m;
        }

        /// <summary>Calls a message if the component has it; an exception is logged and the frame goes on.</summary>
        internal static void Send(MonoBehaviour mb, string message)
        {
            MethodInfo m = Find(mb.GetType(), message);
            if (m == null || m.GetParameters().Length > 0) return;
            object result = Guard(() => m.Invoke(mb, null));
            if (result is IEnumerator routine) StartRoutine(mb, routine, message);
        }

        static void Call(MonoBehaviour mb, string method)
        {
            MethodInfo m = Find(mb.GetType(), method);
            if (m == null) { Debug.LogError("Trying to Invoke method: " + mb.GetType().Name + "." + method + " couldn't be called."); return; }
            Guard(() => m.Invoke(mb, null));
        }

        static object Guard(Func<object> action)
        {
            try { return action(); }
            catch (TargetInvocationException e) { Log(e.InnerException); }
            catch (Exception e) { Log(e); }
            return null;
        }
        static void Log(Exception e)
        {
            Errors.Add(e);
            Console.Error.WriteLine(e);
        }

        public class Invocation
        {
            internal readonly string method;
            internal float due;
            internal readonly float repeat;
            internal Invocation(string method, float due, float repeat) { this.method = method; this.due = due; this.repeat = repeat; }
        }

        public class Routine
        {
            internal IEnumerator body;
            internal string name;
            internal float resumeAt;
        }

        internal static Coroutine StartRoutine(MonoBehaviour mb, IEnumerator body, string name)
        {
            Routine r = new Routine { body = body, name = name };
            mb.routines.Add(r);
            Step(mb, r);
            return new Coroutine { routine = r };
        }

        static void Step(MonoBehaviour mb, Routine r)
        {
            bool more = false;
            Guard(() => { more = r.body.MoveNext(); return null; });
            if (!more) { mb.routines.Remove(r); return; }
            // Any yielded value other than WaitForSeconds, including a Coroutine or an
            // IEnumerator, only waits one frame; Unity waits for a yielded coroutine to finish.
            r.resumeAt = r.body.Current is WaitForSeconds w ? Time.time + w.seconds : Time.time + FrameTime / 2;
        }

        internal static void ScheduleDestroy(Object obj, float delay) { pendingDestroy.Add((obj, Time.time + delay)); }

        static void EndOfFrame()
        {
            PlayerPrefs.Flush();
            foreach (var p in pendingDestroy.Where(p => p.at <= Time.time + FrameTime / 2).ToList())
            {
                pendingDestroy.Remove(p);
                p.obj.DestroyNow();
            }
        }

        /// <summary>Makes a root object a prefab asset: outside the scene, it gets no messages and Find
        /// does not see it; Instantiate puts live copies of it into the scene.</summary>
        public static GameObject Prefab(GameObject root)
        {
            root.asset = true;
            roots.Remove(root);
            return root;
        }

        /// <summary>Carries out the destroys pending now, as the end of a frame does, without running one.</summary>
        public static void FlushDestroyed() { EndOfFrame(); }

        internal static void DestroyScene()
        {
            foreach (GameObject go in roots.Where(r => !r.keepOnLoad).ToList()) go.DestroyNow();
        }
    }
}
