// Stands in for the Unity engine: its player loop. One frame loop that stubs/Player and the tests drive
// (Step, RunUntil, RealTime, Reset); it runs MonoBehaviours in Unity's order (Awake/OnEnable on activation,
// Start before the first Update, FixedUpdate, Update, LateUpdate, OnDisable/OnDestroy), coroutines and Invoke.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Diagnostics;
using System.Reflection;
using System.Threading;
using System.Threading.Tasks;

namespace UnityEngine
{
    public static class EngineLoop
    {
        /// <summary>false (tests): every frame advances time by 1/60 s at once. true (the Player): wall-clock time, frames paced to Application.targetFrameRate (60 when unset).</summary>
        public static bool RealTime;

        static readonly List<GameObject> s_Objects = new List<GameObject>();
        static readonly List<MonoBehaviour> s_Behaviours = new List<MonoBehaviour>();
        static readonly List<MonoBehaviour> s_StartQueue = new List<MonoBehaviour>();
        static readonly List<Coroutine> s_Coroutines = new List<Coroutine>();
        static readonly List<InvokeEntry> s_Invokes = new List<InvokeEntry>();
        static readonly List<(Object obj, float time)> s_Destroys = new List<(Object, float)>();
        static readonly List<Task> s_Pending = new List<Task>();
        static readonly List<Action> s_FrameStart = new List<Action>();
        static readonly Stopwatch s_Clock = Stopwatch.StartNew();
        static double s_LastFrame;
        internal static bool s_InFixed;
        static bool s_QuitSent;
        static int s_LoopThread;
        static readonly System.Collections.Concurrent.ConcurrentQueue<Action> s_Posted = new System.Collections.Concurrent.ConcurrentQueue<Action>();

        // the thread that steps frames (any thread until the first Step)
        internal static bool OnLoopThread => s_LoopThread == 0 || s_LoopThread == Environment.CurrentManagedThreadId;
        // runs a on the loop's thread at the start of the next frame
        internal static void Post(Action a) => s_Posted.Enqueue(a);

        // ---------------------------------------------------------------- frame loop
        /// <summary>Runs one frame: FixedUpdate steps, Start, Update, Invoke, coroutines, LateUpdate, end of frame, pending Destroy.</summary>
        public static void Step()
        {
            float dt = 1f / 60f;
            if (RealTime)
            {
                int fps = Application.targetFrameRate > 0 ? Application.targetFrameRate : 60;
                double wait = s_LastFrame + 1.0 / fps - s_Clock.Elapsed.TotalSeconds;
                if (wait > 0) Thread.Sleep(TimeSpan.FromSeconds(wait));
                double now = s_Clock.Elapsed.TotalSeconds;
                dt = (float)Math.Min(now - s_LastFrame, Time.maximumDeltaTime);
                s_LastFrame = now;
            }
            s_LoopThread = Environment.CurrentManagedThreadId;
            Time.BeginFrame(dt);
            Input.BeginFrame();
            while (s_Posted.TryDequeue(out Action posted)) Safe(posted);
            foreach (Action a in s_FrameStart.ToArray()) { s_FrameStart.Remove(a); Safe(a); }
            DoDestroys();
            RunStarts();

            while (Time.m_FixedTime + Time.fixedDeltaTime <= Time.m_Time + 1e-5f)
            {
                Time.m_FixedTime += Time.fixedDeltaTime;
                s_InFixed = true;
                foreach (MonoBehaviour mb in s_Behaviours.ToArray())
                    if (Runs(mb) && mb.m_Callbacks.FixedUpdate != null) Safe(mb.m_Callbacks.FixedUpdate);
                RunCoroutines(Coroutine.Wait.FixedUpdate);
                s_InFixed = false;
            }

            RunStarts();
            foreach (MonoBehaviour mb in s_Behaviours.ToArray())
                if (Runs(mb) && mb.m_Callbacks.Update != null) Safe(mb.m_Callbacks.Update);
            RunInvokes();
            if (!RealTime) WaitPending();
            RunCoroutines(Coroutine.Wait.Frame);
            foreach (MonoBehaviour mb in s_Behaviours.ToArray())
                if (Runs(mb) && mb.m_Callbacks.LateUpdate != null) Safe(mb.m_Callbacks.LateUpdate);
            // Here Animator.TickAll runs after LateUpdate, whereas Unity's internal animation
            // update runs between Update and LateUpdate, so a LateUpdate that overrides animated
            // values sees a different order here.
            Animator.TickAll(Time.deltaTime);
            Event.s_Current = Input.GuiEvent();
            // OnGUI is called once per frame here, with the single event from Input.GuiEvent,
            // whereas Unity calls OnGUI several times a frame: at least a layout and a repaint
            // pass, plus one call per input event.
            foreach (MonoBehaviour mb in s_Behaviours.ToArray())
                if (Runs(mb) && mb.m_Callbacks.OnGUI != null) Safe(mb.m_Callbacks.OnGUI);
            Event.s_Current = null;
            RunCoroutines(Coroutine.Wait.EndOfFrame);
            DoDestroys();
            s_Objects.RemoveAll(o => o.m_Destroyed);
            s_Behaviours.RemoveAll(o => o.m_Destroyed);
            if (Application.isQuitRequested && !s_QuitSent)
            {
                // Quitting sends OnApplicationQuit once and nothing more: no object is disabled or
                // destroyed, and Step keeps running frames if it is called again. Unity follows
                // OnApplicationQuit with OnDisable and OnDestroy as it shuts down.
                s_QuitSent = true;
                foreach (MonoBehaviour mb in s_Behaviours.ToArray())
                    if (!mb.m_Destroyed) Safe(Callbacks.Of(mb).OnApplicationQuit);
            }
        }

        /// <summary>Steps frames until done() holds (true), or maxFrames pass or Application.Quit is called (then done() is returned).</summary>
        public static bool RunUntil(Func<bool> done, int maxFrames)
        {
            for (int i = 0; i < maxFrames; i++)
            {
                if (done()) return true;
                if (Application.isQuitRequested) break;
                Step();
            }
            return done();
        }

        /// <summary>Destroys every object (OnDisable/OnDestroy run) and clears the engine's state: time, input, PlayerPrefs, Random, quit.</summary>
        public static void Reset()
        {
            foreach (GameObject go in s_Objects.ToArray())
                if (!go.m_Destroyed && go.m_Transform.m_Parent == null) DestroyNow(go);
            s_Objects.Clear(); s_Behaviours.Clear(); s_StartQueue.Clear(); s_Coroutines.Clear();
            s_Invokes.Clear(); s_Destroys.Clear(); s_FrameStart.Clear();
            lock (s_Pending) s_Pending.Clear();
            s_InFixed = false; s_QuitSent = false;
            while (s_Posted.TryDequeue(out _)) { }
            s_LastFrame = s_Clock.Elapsed.TotalSeconds;
            Time.Reset();
            Input.Reset();
            PlayerPrefs.DeleteAll();
            Random.InitState(0);
            Application.Reset();
            SceneManagement.SceneManager.Reset();
        }

        internal static float RealtimeSinceStartup => (float)s_Clock.Elapsed.TotalSeconds;

        static bool Runs(MonoBehaviour mb) =>
            !mb.m_Destroyed && mb.m_Started && mb.m_Enabled && mb.m_GameObject.activeInHierarchy;

        internal static void Safe(Action a)
        {
            if (a == null) return;
            try { a(); }
            catch (Exception e) { Debug.LogException(e); }
        }

        static void RunStarts()
        {
            if (s_StartQueue.Count == 0) return;
            MonoBehaviour[] queue = s_StartQueue.ToArray();
            s_StartQueue.Clear();
            foreach (MonoBehaviour mb in queue)
            {
                if (mb.m_Destroyed || mb.m_Started) continue;
                if (!mb.isActiveAndEnabled) { mb.m_StartQueued = false; continue; }
                mb.m_Started = true;
                Callbacks cb = Callbacks.Of(mb);
                if (cb.StartRoutine != null)
                {
                    IEnumerator routine = null;
                    try { routine = cb.StartRoutine(); } catch (Exception e) { Debug.LogException(e); }
                    if (routine != null) StartCoroutine(mb, routine, "Start");
                }
                else Safe(cb.Start);
            }
        }

        static void QueueStart(MonoBehaviour mb)
        {
            if (mb.m_Started || mb.m_StartQueued) return;
            mb.m_StartQueued = true;
            s_StartQueue.Add(mb);
        }

        // ---------------------------------------------------------------- objects and activation
        internal static void RegisterTree(GameObject go)
        {
            if (go.m_IsAsset) return;
            s_Objects.Add(go);
            foreach (Component c in go.m_Components)
                if (c is MonoBehaviour mb) s_Behaviours.Add(mb);
            foreach (Transform t in go.m_Transform.m_Children) RegisterTree(t.m_GameObject);
        }

        internal static IEnumerable<GameObject> AllObjects()
        {
            foreach (GameObject go in s_Objects.ToArray())
                if (!go.m_Destroyed) yield return go;
        }

        // the active objects of a type and the components of that type on active objects
        internal static IEnumerable<Object> FindAll(Type type)
        {
            foreach (GameObject go in AllObjects())
            {
                if (!go.activeInHierarchy) continue;
                if (type.IsInstanceOfType(go)) yield return go;
                foreach (Component c in go.m_Components.ToArray())
                    if (type.IsInstanceOfType(c)) yield return c;
            }
        }

        internal static void ActivateTree(GameObject root) => ActivationChanged(root, false);

        internal static void ActivationChanged(GameObject go, bool was)
        {
            bool now = go.activeInHierarchy;
            if (now == was) return;
            if (now) Activate(go); else Deactivate(go);
        }

        static void Activate(GameObject go)
        {
            if (go.m_Destroyed || !go.activeInHierarchy) return;
            foreach (Component c in go.m_Components.ToArray())
            {
                if (!(c is MonoBehaviour mb) || mb.m_Destroyed) continue;
                AwakeAndEnable(mb);
                if (!go.activeInHierarchy) return;
            }
            foreach (Transform child in go.m_Transform.m_Children.ToArray())
                if (child.m_GameObject.m_ActiveSelf) Activate(child.m_GameObject);
        }

        internal static void Wake(MonoBehaviour mb)
        {
            mb.m_Awoken = true;
            Safe(Callbacks.Of(mb).Awake);
        }

        static void AwakeAndEnable(MonoBehaviour mb)
        {
            Callbacks cb = Callbacks.Of(mb);
            if (!mb.m_Awoken)
            {
                mb.m_Awoken = true;
                Safe(cb.Awake);
                if (mb.m_Destroyed || !mb.m_GameObject.activeInHierarchy) return;
            }
            if (mb.m_Enabled && !mb.m_EnableCalled)
            {
                mb.m_EnableCalled = true;
                Safe(cb.OnEnable);
                QueueStart(mb);
            }
        }

        static void Deactivate(GameObject go)
        {
            foreach (Component c in go.m_Components.ToArray())
            {
                if (!(c is MonoBehaviour mb) || mb.m_Destroyed) continue;
                StopCoroutines(mb, x => true);
                if (mb.m_EnableCalled)
                {
                    mb.m_EnableCalled = false;
                    Safe(Callbacks.Of(mb).OnDisable);
                }
            }
            foreach (Transform child in go.m_Transform.m_Children.ToArray())
                if (child.m_GameObject.m_ActiveSelf) Deactivate(child.m_GameObject);
        }

        internal static void EnabledChanged(MonoBehaviour mb)
        {
            if (mb.m_Destroyed || mb.m_GameObject == null || !mb.m_GameObject.activeInHierarchy) return;
            if (mb.m_Enabled) AwakeAndEnable(mb);
            else if (mb.m_EnableCalled)
            {
                mb.m_EnableCalled = false;
                Safe(Callbacks.Of(mb).OnDisable);
            }
        }

        internal static Component AddComponent(GameObject go, Type type)
        {
            if (go.m_Destroyed) throw new MissingReferenceException("The object of type 'GameObject' has been destroyed but you are still trying to access it.");
            if (type == null || !typeof(Component).IsAssignableFrom(type) || type.IsAbstract)
            {
                Debug.LogError("AddComponent asking for invalid type " + type);
                return null;
            }
            if (type == typeof(Transform)) return go.m_Transform;
            foreach (RequireComponent req in type.GetCustomAttributes(typeof(RequireComponent), true))
                foreach (Type t in new[] { req.m_Type0, req.m_Type1, req.m_Type2 })
                    if (t != null && go.GetComponentNoAdd(t) == null) AddComponent(go, t);
            var c = (Component)Activator.CreateInstance(type, true);
            c.m_GameObject = go;
            go.m_Components.Add(c);
            if (go.m_IsPlaceholder) Placeholders.Fill(c);
            if (c is MonoBehaviour mb && !go.m_IsAsset)
            {
                s_Behaviours.Add(mb);
                if (go.activeInHierarchy) AwakeAndEnable(mb);
            }
            return c;
        }

        // ---------------------------------------------------------------- destroy
        internal static void QueueDestroy(Object obj, float t)
        {
            s_Destroys.Add((obj, t > 0f ? Time.m_Time + t : float.NegativeInfinity));
        }

        static void DoDestroys()
        {
            if (s_Destroys.Count == 0) return;
            var due = s_Destroys.FindAll(d => d.time <= Time.m_Time);
            s_Destroys.RemoveAll(d => d.time <= Time.m_Time);
            foreach (var d in due) DestroyNow(d.obj);
        }

        internal static void DestroyNow(Object obj)
        {
            if (ReferenceEquals(obj, null) || obj.m_Destroyed) return;
            if (obj is GameObject go)
            {
                if (go.activeInHierarchy) Deactivate(go);
                CallOnDestroy(go);
                MarkDestroyed(go);
                go.m_Transform.SetParentRaw(null);
            }
            else if (obj is Transform)
            {
                Debug.LogError("Destroying the transform component is not permitted. Destroy the GameObject instead.");
            }
            else if (obj is Component c)
            {
                if (c is MonoBehaviour mb)
                {
                    StopCoroutines(mb, x => true);
                    CancelInvoke(mb, null);
                    if (mb.m_EnableCalled) { mb.m_EnableCalled = false; Safe(Callbacks.Of(mb).OnDisable); }
                    if (mb.m_Awoken) Safe(Callbacks.Of(mb).OnDestroy);
                }
                c.m_GameObject?.m_Components.Remove(c);
                c.m_Destroyed = true;
            }
            else obj.m_Destroyed = true;
        }

        static void CallOnDestroy(GameObject go)
        {
            foreach (Component c in go.m_Components.ToArray())
                if (c is MonoBehaviour mb && !mb.m_Destroyed)
                {
                    StopCoroutines(mb, x => true);
                    CancelInvoke(mb, null);
                    if (mb.m_Awoken) Safe(Callbacks.Of(mb).OnDestroy);
                }
            foreach (Transform child in go.m_Transform.m_Children.ToArray()) CallOnDestroy(child.m_GameObject);
        }

        static void MarkDestroyed(GameObject go)
        {
            go.m_Destroyed = true;
            foreach (Component c in go.m_Components) c.m_Destroyed = true;
            foreach (Transform child in go.m_Transform.m_Children) MarkDestroyed(child.m_GameObject);
        }

        // scene change: every root object not kept by DontDestroyOnLoad goes
        internal static void DestroySceneObjects()
        {
            foreach (GameObject go in s_Objects.ToArray())
                if (!go.m_Destroyed && go.m_Transform.m_Parent == null && !go.m_DontDestroyOnLoad) DestroyNow(go);
        }

        // ---------------------------------------------------------------- messages
        internal static bool Send(GameObject go, string methodName, object value)
        {
            if (go.m_Destroyed || !go.activeInHierarchy) return false;
            bool any = false;
            foreach (Component c in go.m_Components.ToArray())
            {
                if (!(c is MonoBehaviour mb) || mb.m_Destroyed) continue;
                MethodInfo m = null;
                if (value != null) m = FindMethod(mb.GetType(), methodName, 1);
                if (m == null) m = FindMethod(mb.GetType(), methodName, 0);
                if (m == null && value == null) m = FindMethod(mb.GetType(), methodName, 1);
                if (m == null) continue;
                any = true;
                object[] args = m.GetParameters().Length == 0 ? null : new[] { value };
                object result = null;
                try { result = m.Invoke(mb, args); }
                catch (TargetInvocationException e) { Debug.LogException(e.InnerException ?? e); }
                catch (ArgumentException e) { Debug.LogException(e); }
                if (result is IEnumerator routine && go.activeInHierarchy) StartCoroutine(mb, routine, methodName);
            }
            return any;
        }

        static readonly Dictionary<(Type, string, int), MethodInfo> s_Methods = new Dictionary<(Type, string, int), MethodInfo>();
        internal static MethodInfo FindMethod(Type type, string name, int paramCount)
        {
            lock (s_Methods)
            {
                if (s_Methods.TryGetValue((type, name, paramCount), out MethodInfo found)) return found;
                for (Type t = type; t != null && t != typeof(MonoBehaviour); t = t.BaseType)
                {
                    foreach (MethodInfo m in t.GetMethods(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
                        if (m.Name == name && m.GetParameters().Length == paramCount && !m.ContainsGenericParameters) { found = m; break; }
                    if (found != null) break;
                }
                s_Methods[(type, name, paramCount)] = found;
                return found;
            }
        }

        internal sealed class Callbacks
        {
            public Action Awake, OnEnable, Start, FixedUpdate, Update, LateUpdate, OnGUI, OnDisable, OnDestroy, OnApplicationQuit;
            public Func<IEnumerator> StartRoutine;

            public static Callbacks Of(MonoBehaviour mb) => mb.m_Callbacks ??= new Callbacks(mb);

            Callbacks(MonoBehaviour mb)
            {
                Type t = mb.GetType();
                Awake = Bind(mb, "Awake"); OnEnable = Bind(mb, "OnEnable"); FixedUpdate = Bind(mb, "FixedUpdate");
                Update = Bind(mb, "Update"); LateUpdate = Bind(mb, "LateUpdate"); OnGUI = Bind(mb, "OnGUI"); OnDisable = Bind(mb, "OnDisable");
                OnDestroy = Bind(mb, "OnDestroy"); OnApplicationQuit = Bind(mb, "OnApplicationQuit");
                MethodInfo start = FindMethod(t, "Start", 0);
                if (start != null && typeof(IEnumerator).IsAssignableFrom(start.ReturnType))
                    StartRoutine = (Func<IEnumerator>)Delegate.CreateDelegate(typeof(Func<IEnumerator>), mb, start);
                else Start = Bind(mb, "Start");
            }

            static Action Bind(MonoBehaviour mb, string name)
            {
                MethodInfo m = FindMethod(mb.GetType(), name, 0);
                if (m == null) return null;
                if (m.ReturnType == typeof(void)) return (Action)Delegate.CreateDelegate(typeof(Action), mb, m);
                // Any bound callback that returns a value runs through reflection, and if that
                // value is an IEnumerator and the behaviour is active and enabled, it starts as a
                // coroutine. So an IEnumerator Update here starts a new coroutine every frame,
                // whereas Unity does not run Awake or Update as a coroutine.
                return () =>
                {
                    try
                    {
                        if (m.Invoke(mb, null) is IEnumerator r && mb.isActiveAndEnabled) StartCoroutine(mb, r, name);
                    }
                    catch (TargetInvocationException e) { throw e.InnerException ?? e; }
                };
            }
        }

        // ---------------------------------------------------------------- coroutines
        internal static Coroutine StartCoroutine(MonoBehaviour owner, IEnumerator routine, string methodName)
        {
            var co = new Coroutine(owner, routine, methodName);
            s_Coroutines.Add(co);
            Advance(co);
            return co;
        }

        internal static void StopCoroutines(MonoBehaviour owner, Predicate<Coroutine> which)
        {
            foreach (Coroutine co in s_Coroutines)
                if (co.m_Owner == owner && !co.m_Done && which(co)) co.m_Done = true;
        }

        static void RunCoroutines(Coroutine.Wait phase)
        {
            if (s_Coroutines.Count == 0) return;
            foreach (Coroutine co in s_Coroutines.ToArray())
            {
                if (co.m_Done) continue;
                if (co.m_Owner.m_Destroyed) { co.m_Done = true; continue; }
                if (co.Ready(phase)) Advance(co);
            }
            s_Coroutines.RemoveAll(c => c.m_Done);
        }

        // runs the coroutine up to its next yield and records what it waits for
        static void Advance(Coroutine co)
        {
            while (!co.m_Done)
            {
                IEnumerator top = co.m_Stack.Peek();
                bool moved;
                try { moved = top.MoveNext(); }
                catch (Exception e) { Debug.LogException(e); co.m_Done = true; return; }
                if (co.m_Done) return;
                if (!moved)
                {
                    co.m_Stack.Pop();
                    if (co.m_Stack.Count == 0) co.m_Done = true;
                    continue;
                }
                object y = top.Current;
                if (y is IEnumerator nested && !(y is Coroutine)) { co.m_Stack.Push(nested); continue; }
                co.SetWait(y);
                return;
            }
        }

        // runs then() at the start of the first frame in which ready() holds
        internal static void Poll(Func<bool> ready, Action then)
        {
            Action check = null;
            check = () => { if (ready()) then(); else s_FrameStart.Add(check); };
            s_FrameStart.Add(check);
        }

        internal static void AddPending(Task t) { lock (s_Pending) s_Pending.Add(t); }

        // test mode: a web request started in a frame completes before the coroutines of that frame run
        static void WaitPending()
        {
            Task[] tasks;
            lock (s_Pending) { tasks = s_Pending.ToArray(); s_Pending.Clear(); }
            foreach (Task t in tasks)
                try { t.Wait(TimeSpan.FromSeconds(30)); } catch { }
        }

        // ---------------------------------------------------------------- Invoke
        sealed class InvokeEntry { public MonoBehaviour target; public string method; public float time; public float repeat; }

        internal static void AddInvoke(MonoBehaviour mb, string method, float time, float repeat)
        {
            if (repeat == 0f) throw new UnityException("Invoke repeat rate has to be larger than 0.00001F)");
            s_Invokes.Add(new InvokeEntry { target = mb, method = method, time = Time.m_Time + Math.Max(0f, time), repeat = repeat });
        }
        internal static void CancelInvoke(MonoBehaviour mb, string method) =>
            s_Invokes.RemoveAll(e => e.target == mb && (method == null || e.method == method));

        static void RunInvokes()
        {
            if (s_Invokes.Count == 0) return;
            foreach (InvokeEntry e in s_Invokes.ToArray())
            {
                if (e.time > Time.m_Time || !s_Invokes.Contains(e)) continue;
                if (e.target.m_Destroyed) { s_Invokes.Remove(e); continue; }
                if (e.repeat > 0f) e.time += e.repeat; else s_Invokes.Remove(e);
                if (!e.target.m_GameObject.activeInHierarchy && e.repeat > 0f) continue;
                MethodInfo m = FindMethod(e.target.GetType(), e.method, 0);
                if (m == null) { Debug.LogError("Trying to Invoke method: " + e.target.GetType().Name + "." + e.method + " couldn't be called."); continue; }
                try { m.Invoke(e.target, null); }
                catch (TargetInvocationException x) { Debug.LogException(x.InnerException ?? x); }
            }
        }
    }
}
