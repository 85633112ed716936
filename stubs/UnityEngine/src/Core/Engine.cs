// Stand-in for the Unity engine: the frame loop and scene registry, the stand-in's own API for a host program.
// A host registers scenes by name with a setup action (Engine.RegisterScene), names the Resources folder
// (Engine.ResourcesFolder), loads a scene (Engine.LoadScene) and runs frames (Engine.Step / RunFrames / Run).
// Each frame: FixedUpdate (fixed steps), Start, Update, Invoke timers, coroutines, LateUpdate, end-of-frame
// coroutines, then pending Destroy calls and scene loads, as the Unity player orders them.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Diagnostics;
using System.Threading;

namespace UnityEngine
{
    public static class Engine
    {
        private enum Phase { Update, Fixed, EndOfFrame }

        private sealed class InvokeEntry
        {
            public MonoBehaviour Owner;
            public string Method;
            public float Due;
            public float Rate;
        }

        private sealed class DelayedDestroy
        {
            public Object Target;
            public float Due;
        }

        private static readonly List<GameObject> s_GameObjects = new List<GameObject>();
        private static readonly List<MonoBehaviour> s_Behaviours = new List<MonoBehaviour>();
        private static readonly List<Coroutine> s_Coroutines = new List<Coroutine>();
        private static readonly List<InvokeEntry> s_Invokes = new List<InvokeEntry>();
        private static readonly List<DelayedDestroy> s_Delayed = new List<DelayedDestroy>();
        private static readonly List<Object> s_DestroyQueue = new List<Object>();
        private static readonly Dictionary<string, Action> s_Scenes = new Dictionary<string, Action>();
        private static readonly List<string> s_SceneOrder = new List<string>();
        private static readonly Dictionary<string, Action<GameObject>> s_Prefabs = new Dictionary<string, Action<GameObject>>();
        private static readonly Stopwatch s_Clock = Stopwatch.StartNew();
        private static string s_PendingScene;
        private static AsyncOperation s_PendingSceneOp;
        private static float s_FixedAccumulator;
        private static double s_LastFrameRealTime = -1;
        private static bool s_ShutDown;

        /// <summary>Folder Resources.Load reads from (named by the host); null means no resources on disk.</summary>
        public static string ResourcesFolder { get; set; }

        /// <summary>When set, a missing prefab or art asset loads as a blank placeholder (see Resources).</summary>
        public static bool BlankPlaceholders { get; set; }

        /// <summary>Seconds per frame for a simulated clock; 0 (the default) runs on the real clock.</summary>
        public static float FixedFrameTime { get; set; }

        /// <summary>True while a frame is being run.</summary>
        public static bool InFrame { get; private set; }

        /// <summary>Set by Application.Quit.</summary>
        public static bool QuitRequested { get; private set; }

        static Engine()
        {
            BlankPlaceholders = true;
        }

        internal static float RealTime { get { return (float)s_Clock.Elapsed.TotalSeconds; } }

        // ---- scene registry ----
        public static void RegisterScene(string name, Action setup)
        {
            if (!s_Scenes.ContainsKey(name)) s_SceneOrder.Add(name);
            s_Scenes[name] = setup;
        }

        public static bool HasScene(string name) { return name != null && s_Scenes.ContainsKey(name); }

        // ---- prefab registry: the game's scripts a prefab the project does not hold carries ----
        /// <summary>Names what a prefab carries (its setup adds the game's components); its blank placeholder gets them.</summary>
        public static void RegisterPrefab(string path, Action<GameObject> setup) { s_Prefabs[path] = setup; }

        // A managed link's path "Managed/<lod>/<asset id>" takes the registration of its asset id.
        internal static void SetUpPrefab(string path, GameObject prefab)
        {
            Action<GameObject> setup;
            int lod = path.StartsWith("Managed/") ? path.IndexOf('/', 8) : -1;
            if (!s_Prefabs.TryGetValue(path, out setup) && lod > 0) s_Prefabs.TryGetValue(path.Substring(lod + 1), out setup);
            if (setup != null) setup(prefab);
        }

        internal static int SceneCount { get { return s_SceneOrder.Count; } }

        internal static string SceneName(int index)
        {
            return index >= 0 && index < s_SceneOrder.Count ? s_SceneOrder[index] : null;
        }

        /// <summary>Loads a registered scene now (between frames) or at the end of the current frame.</summary>
        public static void LoadScene(string name) { RequestLoad(name); }

        internal static AsyncOperation RequestLoad(string name)
        {
            if (!HasScene(name))
            {
                Debug.LogError("Scene '" + name + "' couldn't be loaded because it has not been added to the build settings.");
                return null;
            }
            AsyncOperation op = new AsyncOperation();
            if (InFrame)
            {
                s_PendingScene = name;
                s_PendingSceneOp = op;
            }
            else
            {
                LoadNow(name);
                op.m_IsDone = true;
            }
            return op;
        }

        private static void LoadNow(string name)
        {
            Application.s_IsLoadingLevel = true;
            foreach (GameObject go in s_GameObjects.ToArray())
            {
                if (go.m_Destroyed || !go.m_InScene || go.transform.parent != null || go.m_DontDestroyOnLoad) continue;
                DestroyNow(go);
            }
            Application.s_LoadedLevelName = name;
            Application.s_LoadedLevel = s_SceneOrder.IndexOf(name);
            Time.s_LevelLoadTime = Time.time;
            Action setup = s_Scenes[name];
            if (setup != null)
            {
                try { setup(); }
                catch (Exception e) { Debug.LogException(e); }
            }
            Application.s_IsLoadingLevel = false;
            foreach (MonoBehaviour mb in s_Behaviours.ToArray())
                if (mb.m_Running && !mb.m_Destroyed) Messages.Call(mb, "OnLevelWasLoaded", Application.s_LoadedLevel);
        }

        // ---- running frames ----
        /// <summary>Runs one frame with the given time step (seconds, before Time.timeScale).</summary>
        public static void Step(float deltaTime)
        {
            if (InFrame) throw new InvalidOperationException("Engine.Step called from inside a frame");
            InFrame = true;
            try
            {
                RunFrame(deltaTime);
            }
            finally
            {
                InFrame = false;
            }
        }

        /// <summary>Runs frames until the count is reached or Application.Quit is called; returns frames run.</summary>
        public static int RunFrames(int frames) { return Run(frames, 0f); }

        /// <summary>Runs frames until Application.Quit, or maxFrames (if > 0), or maxSeconds of real time (if > 0).</summary>
        public static int Run(int maxFrames, float maxSeconds)
        {
            int run = 0;
            double start = s_Clock.Elapsed.TotalSeconds;
            while (!QuitRequested)
            {
                if (maxFrames > 0 && run >= maxFrames) break;
                if (maxSeconds > 0f && s_Clock.Elapsed.TotalSeconds - start >= maxSeconds) break;
                float dt;
                if (FixedFrameTime > 0f)
                {
                    dt = FixedFrameTime;
                }
                else
                {
                    // With Application.targetFrameRate unset, frames are paced at 60 per second
                    // here, whereas Unity then runs at the platform's default rate.
                    int fps = Application.targetFrameRate > 0 ? Application.targetFrameRate : 60;
                    double now = s_Clock.Elapsed.TotalSeconds;
                    if (s_LastFrameRealTime >= 0)
                    {
                        double wait = 1.0 / fps - (now - s_LastFrameRealTime);
                        if (wait > 0) Thread.Sleep(TimeSpan.FromSeconds(wait));
                    }
                    now = s_Clock.Elapsed.TotalSeconds;
                    dt = s_LastFrameRealTime < 0 ? 1f / fps : (float)(now - s_LastFrameRealTime);
                    s_LastFrameRealTime = now;
                }
                Step(dt);
                run++;
            }
            if (QuitRequested) Shutdown();
            return run;
        }

        private static void RunFrame(float realDelta)
        {
            Time.BeginFrame(realDelta);

            for (int i = 0; i < s_Delayed.Count; i++)
            {
                DelayedDestroy d = s_Delayed[i];
                if (Time.time >= d.Due)
                {
                    s_Delayed.RemoveAt(i--);
                    DestroyNow(d.Target);
                }
            }

            // Fixed steps.
            s_FixedAccumulator += Time.deltaTime;
            int steps = 0;
            // Catch-up here stops after 10 fixed steps in one frame, and whatever is left in the
            // accumulator is dropped. Unity instead bounds catch-up by clamping the frame's time
            // to Time.maximumDeltaTime.
            while (s_FixedAccumulator >= Time.fixedDeltaTime && Time.fixedDeltaTime > 0f && steps < 10)
            {
                s_FixedAccumulator -= Time.fixedDeltaTime;
                Time.s_FixedTime += Time.fixedDeltaTime;
                Time.s_InFixedStep = true;
                try
                {
                    foreach (MonoBehaviour mb in s_Behaviours.ToArray())
                        if (mb.m_Running && mb.m_Started && !mb.m_Destroyed) Messages.Call(mb, "FixedUpdate");
                    ResumeCoroutines(Phase.Fixed);
                }
                finally
                {
                    Time.s_InFixedStep = false;
                }
                steps++;
            }
            if (steps == 10) s_FixedAccumulator = 0f;

            // Start, then Update.
            foreach (MonoBehaviour mb in s_Behaviours.ToArray()) CallStart(mb);
            foreach (MonoBehaviour mb in s_Behaviours.ToArray())
                if (mb.m_Running && mb.m_Started && !mb.m_Destroyed) Messages.Call(mb, "Update");

            RunInvokes();
            ResumeCoroutines(Phase.Update);

            foreach (MonoBehaviour mb in s_Behaviours.ToArray())
                if (mb.m_Running && mb.m_Started && !mb.m_Destroyed) Messages.Call(mb, "LateUpdate");

            ResumeCoroutines(Phase.EndOfFrame);

            FlushDestroyQueue();
            s_Behaviours.RemoveAll(b => b.m_Destroyed);
            s_GameObjects.RemoveAll(g => g.m_Destroyed);

            if (s_PendingScene != null)
            {
                string scene = s_PendingScene;
                AsyncOperation op = s_PendingSceneOp;
                s_PendingScene = null;
                s_PendingSceneOp = null;
                LoadNow(scene);
                FlushDestroyQueue();
                if (op != null) op.m_IsDone = true;
            }
        }

        private static void CallStart(MonoBehaviour mb)
        {
            if (!mb.m_Running || mb.m_Started || mb.m_Destroyed) return;
            mb.m_Started = true;
            IEnumerator routine = Messages.Call(mb, "Start") as IEnumerator;
            if (routine != null && !mb.m_Destroyed && mb.gameObject.activeInHierarchy) StartCoroutine(mb, routine, null);
        }

        /// <summary>Sends OnApplicationPause(paused) and OnApplicationFocus(!paused) to every running behaviour.</summary>
        public static void SetPaused(bool paused)
        {
            foreach (MonoBehaviour mb in s_Behaviours.ToArray())
            {
                if (!mb.m_Running || mb.m_Destroyed) continue;
                Messages.Call(mb, "OnApplicationPause", paused);
            }
            foreach (MonoBehaviour mb in s_Behaviours.ToArray())
            {
                if (!mb.m_Running || mb.m_Destroyed) continue;
                Messages.Call(mb, "OnApplicationFocus", !paused);
            }
        }

        internal static void RequestQuit()
        {
            QuitRequested = true;
        }

        /// <summary>Ends the run as the player does on quit: OnApplicationQuit, destroys every object, saves PlayerPrefs.</summary>
        public static void Shutdown()
        {
            if (s_ShutDown) return;
            s_ShutDown = true;
            foreach (MonoBehaviour mb in s_Behaviours.ToArray())
                if (mb.m_Awoken && !mb.m_Destroyed) Messages.Call(mb, "OnApplicationQuit");
            foreach (GameObject go in s_GameObjects.ToArray())
                if (!go.m_Destroyed && go.transform.parent == null) DestroyNow(go);
            PlayerPrefs.Save();
        }

        /// <summary>Clears every object, timer and scene state so a new run can start in the same process.</summary>
        public static void Reset()
        {
            foreach (GameObject go in s_GameObjects.ToArray())
                if (!go.m_Destroyed && go.transform.parent == null) DestroyNow(go);
            s_GameObjects.Clear();
            s_Behaviours.Clear();
            s_Coroutines.Clear();
            s_Invokes.Clear();
            s_Delayed.Clear();
            s_DestroyQueue.Clear();
            s_PendingScene = null;
            s_PendingSceneOp = null;
            s_FixedAccumulator = 0f;
            s_LastFrameRealTime = -1;
            s_ShutDown = false;
            QuitRequested = false;
            Time.ResetClock();
            Resources.ClearCache();
        }

        // ---- objects ----
        internal static void RegisterGameObject(GameObject go) { s_GameObjects.Add(go); }

        internal static IEnumerable<GameObject> SceneObjects()
        {
            foreach (GameObject go in s_GameObjects.ToArray())
                if (!go.m_Destroyed && go.m_InScene) yield return go;
        }

        internal static List<Object> FindObjects(Type type, bool includeInactive)
        {
            List<Object> found = new List<Object>();
            foreach (GameObject go in SceneObjects())
            {
                if (!includeInactive && !go.activeInHierarchy) continue;
                if (type.IsInstanceOfType(go)) { found.Add(go); continue; }
                foreach (Component c in go.m_Components)
                {
                    if (c.m_Destroyed || !type.IsInstanceOfType(c)) continue;
                    if (!includeInactive && c is Behaviour && !((Behaviour)c).enabled && !(c is MonoBehaviour)) continue;
                    found.Add(c);
                }
            }
            return found;
        }

        internal static void ComponentAdded(Component c)
        {
            MonoBehaviour mb = c as MonoBehaviour;
            if (mb == null) return;
            s_Behaviours.Add(mb);
            RefreshComponent(mb);
        }

        // Brings a behaviour's Awake/OnEnable/OnDisable state in line with its GameObject and enabled flag.
        internal static void RefreshComponent(Component c)
        {
            MonoBehaviour mb = c as MonoBehaviour;
            if (mb == null || mb.m_Destroyed) return;
            GameObject go = mb.gameObject;
            if (go == null || go.m_Destroyed || !go.m_InScene) return;
            bool activeGo = go.activeInHierarchy;
            if (activeGo && !mb.m_Awoken)
            {
                mb.m_Awoken = true;
                Messages.Call(mb, "Awake");
                if (mb.m_Destroyed || go.m_Destroyed) return;
                activeGo = go.activeInHierarchy;
            }
            bool shouldRun = activeGo && mb.enabled;
            if (shouldRun && !mb.m_Running)
            {
                mb.m_Running = true;
                Messages.Call(mb, "OnEnable");
            }
            else if (!shouldRun && mb.m_Running)
            {
                mb.m_Running = false;
                Messages.Call(mb, "OnDisable");
            }
            if (!go.activeInHierarchy) StopAllCoroutines(mb);
        }

        internal static void RefreshActiveState(GameObject go)
        {
            if (go.m_Destroyed || !go.m_InScene) return;
            foreach (Component c in go.m_Components.ToArray()) RefreshComponent(c);
            foreach (Transform child in go.transform.ChildrenSnapshot()) RefreshActiveState(child.gameObject);
        }

        internal static void RegisterClonedTree(GameObject root)
        {
            MarkInScene(root);
            RefreshActiveState(root);
        }

        private static void MarkInScene(GameObject go)
        {
            go.m_InScene = true;
            foreach (Component c in go.m_Components)
            {
                MonoBehaviour mb = c as MonoBehaviour;
                if (mb != null) s_Behaviours.Add(mb);
            }
            foreach (Transform child in go.transform.m_Children) MarkInScene(child.gameObject);
        }

        internal static void ScheduleDestroy(Object obj, float t)
        {
            if (t > 0f)
            {
                s_Delayed.Add(new DelayedDestroy { Target = obj, Due = Time.time + t });
            }
            else if (InFrame)
            {
                if (!s_DestroyQueue.Contains(obj)) s_DestroyQueue.Add(obj);
            }
            else
            {
                DestroyNow(obj);
            }
        }

        private static void FlushDestroyQueue()
        {
            while (s_DestroyQueue.Count > 0)
            {
                Object[] batch = s_DestroyQueue.ToArray();
                s_DestroyQueue.Clear();
                foreach (Object o in batch) DestroyNow(o);
            }
        }

        internal static void DestroyNow(Object obj)
        {
            if (ReferenceEquals(obj, null) || obj.m_Destroyed) return;
            GameObject go = obj as GameObject;
            if (go != null)
            {
                DestroyGameObject(go);
                return;
            }
            Component c = obj as Component;
            if (c != null)
            {
                if (c is Transform)
                {
                    Debug.LogError("Destroying the transform component is not allowed.");
                    return;
                }
                MonoBehaviour mb = c as MonoBehaviour;
                if (mb != null)
                {
                    if (mb.m_Running) { mb.m_Running = false; Messages.Call(mb, "OnDisable"); }
                    if (mb.m_Awoken) Messages.Call(mb, "OnDestroy");
                    StopAllCoroutines(mb);
                    CancelInvoke(mb, null);
                }
                if (c.gameObject != null) c.gameObject.m_Components.Remove(c);
                c.DestroyInternal();
                return;
            }
            obj.DestroyInternal();
        }

        private static void DestroyGameObject(GameObject root)
        {
            List<GameObject> tree = new List<GameObject>();
            CollectTree(root, tree);
            foreach (GameObject go in tree)
                foreach (Component c in go.m_Components.ToArray())
                {
                    MonoBehaviour mb = c as MonoBehaviour;
                    if (mb != null && mb.m_Running && !mb.m_Destroyed)
                    {
                        mb.m_Running = false;
                        Messages.Call(mb, "OnDisable");
                    }
                }
            foreach (GameObject go in tree)
                foreach (Component c in go.m_Components.ToArray())
                {
                    MonoBehaviour mb = c as MonoBehaviour;
                    if (mb != null && mb.m_Awoken && !mb.m_Destroyed) Messages.Call(mb, "OnDestroy");
                }
            root.transform.DetachFromParentForDestroy();
            foreach (GameObject go in tree)
            {
                foreach (Component c in go.m_Components.ToArray())
                {
                    MonoBehaviour mb = c as MonoBehaviour;
                    if (mb != null)
                    {
                        StopAllCoroutines(mb);
                        CancelInvoke(mb, null);
                    }
                    c.DestroyInternal();
                }
                go.DestroyInternal();
            }
        }

        private static void CollectTree(GameObject go, List<GameObject> into)
        {
            into.Add(go);
            foreach (Transform child in go.transform.ChildrenSnapshot()) CollectTree(child.gameObject, into);
        }

        // ---- coroutines ----
        internal static Coroutine StartCoroutine(MonoBehaviour owner, IEnumerator routine, string methodName)
        {
            Coroutine co = new Coroutine();
            co.m_Owner = owner;
            co.m_Root = routine;
            co.m_MethodName = methodName;
            co.m_Stack.Push(routine);
            s_Coroutines.Add(co);
            Advance(co);
            return co;
        }

        // Runs the coroutine until its next wait; nested enumerators run inside it.
        private static void Advance(Coroutine co)
        {
            while (!co.m_Done)
            {
                if (co.m_Owner.m_Destroyed || !co.m_Owner.gameObject.activeInHierarchy)
                {
                    Finish(co);
                    return;
                }
                IEnumerator top = co.m_Stack.Peek();
                bool moved;
                try
                {
                    moved = top.MoveNext();
                }
                catch (Exception e)
                {
                    Debug.LogException(e, co.m_Owner);
                    Finish(co);
                    return;
                }
                if (co.m_Done) return;
                if (!moved)
                {
                    co.m_Stack.Pop();
                    if (co.m_Stack.Count == 0)
                    {
                        Finish(co);
                        return;
                    }
                    continue;
                }
                object current = top.Current;
                IEnumerator nested = current as IEnumerator;
                if (nested != null)
                {
                    co.m_Stack.Push(nested);
                    continue;
                }
                co.m_Wait = current;
                co.m_WaitFrame = Time.frameCount;
                WaitForSeconds wfs = current as WaitForSeconds;
                if (wfs != null) co.m_WaitUntil = Time.time + wfs.m_Seconds;
                return;
            }
        }

        private static void Finish(Coroutine co)
        {
            co.m_Done = true;
            co.m_Stack.Clear();
            s_Coroutines.Remove(co);
        }

        private static bool Ready(Coroutine co, Phase phase)
        {
            object w = co.m_Wait;
            if (w is WaitForFixedUpdate) return phase == Phase.Fixed;
            if (w is WaitForEndOfFrame) return phase == Phase.EndOfFrame;
            if (phase != Phase.Update) return false;
            if (w is WaitForSeconds) return Time.frameCount > co.m_WaitFrame && Time.time >= co.m_WaitUntil;
            Coroutine other = w as Coroutine;
            if (other != null) return other.m_Done;
            AsyncOperation op = w as AsyncOperation;
            if (op != null) return op.isDone;
            return Time.frameCount > co.m_WaitFrame;
        }

        private static void ResumeCoroutines(Phase phase)
        {
            foreach (Coroutine co in s_Coroutines.ToArray())
            {
                if (co.m_Done) continue;
                if (co.m_Owner.m_Destroyed || co.m_Owner.gameObject == null || !co.m_Owner.gameObject.activeInHierarchy)
                {
                    Finish(co);
                    continue;
                }
                if (Ready(co, phase)) Advance(co);
            }
        }

        internal static void StopCoroutines(MonoBehaviour owner, IEnumerator routine, Coroutine coroutine, string methodName)
        {
            foreach (Coroutine co in s_Coroutines.ToArray())
            {
                if (co.m_Owner != owner) continue;
                if ((routine != null && co.m_Root == routine) || (coroutine != null && co == coroutine) || (methodName != null && co.m_MethodName == methodName))
                    Finish(co);
            }
        }

        internal static void StopAllCoroutines(MonoBehaviour owner)
        {
            foreach (Coroutine co in s_Coroutines.ToArray())
                if (co.m_Owner == owner) Finish(co);
        }

        // ---- Invoke ----
        internal static void AddInvoke(MonoBehaviour owner, string method, float time, float rate)
        {
            s_Invokes.Add(new InvokeEntry { Owner = owner, Method = method, Due = Time.time + Mathf.Max(0f, time), Rate = rate });
        }

        internal static void CancelInvoke(MonoBehaviour owner, string method)
        {
            s_Invokes.RemoveAll(e => e.Owner == owner && (method == null || e.Method == method));
        }

        internal static bool IsInvoking(MonoBehaviour owner, string method)
        {
            return s_Invokes.Exists(e => e.Owner == owner && (method == null || e.Method == method));
        }

        private static void RunInvokes()
        {
            foreach (InvokeEntry e in s_Invokes.ToArray())
            {
                if (!s_Invokes.Contains(e)) continue;
                if (e.Owner.m_Destroyed)
                {
                    s_Invokes.Remove(e);
                    continue;
                }
                if (Time.time < e.Due) continue;
                if (e.Rate > 0f) e.Due += e.Rate;
                else s_Invokes.Remove(e);
                if (!Messages.Send(e.Owner, e.Method, null))
                    Debug.LogError("Trying to Invoke method: " + e.Owner.GetType().Name + "." + e.Method + " couldn't be called.");
            }
        }
    }
}
