// The stand-in's frame loop (Unity's player loop); the only addition to Unity's surface. Unity is not part of this project.
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Reflection;

namespace UnityEngine
{
    /// <summary>
    /// Drives the stand-in: the Player (or a test) calls Frame() in a loop. Each frame advances Time by
    /// frameTime, runs pending scene loads, Start for new behaviours, Update, coroutines, LateUpdate,
    /// OnGUI, end-of-frame coroutines and finally the destroys that are due.
    /// </summary>
    public static partial class PlayerHost
    {
        /// <summary>deltaTime of every frame (fixed, so runs are deterministic).</summary>
        public static float frameTime = 1f / 30f;

        /// <summary>Set by Application.Quit; the frame in which it is set ends by sending OnApplicationQuit.</summary>
        public static bool quitRequested;
        internal static bool quitPending;

        /// <summary>What Input.mousePosition returns.</summary>
        public static Vector3 mousePosition;

        static readonly List<MonoBehaviour> behaviours = new List<MonoBehaviour>();
        static readonly List<KeyValuePair<Object, float>> pendingDestroys = new List<KeyValuePair<Object, float>>();
        static readonly Dictionary<string, Action> sceneBuilders = new Dictionary<string, Action>();
        static readonly Dictionary<string, MethodInfo> messageCache = new Dictionary<string, MethodInfo>();
        internal static readonly CoroutineScheduler coroutines = new CoroutineScheduler();
        static readonly string resourcesRoot = Path.Combine(AppContext.BaseDirectory, "Resources");

        // ---- settings ----

        public static void SetPaths(string dataPath, string streamingAssetsPath, string persistentDataPath)
        {
            Application.SetPaths(dataPath, streamingAssetsPath, persistentDataPath);
        }

        /// <summary>The platform the game believes it runs on (default WindowsEditor; Android or IPhonePlayer take the phone paths).</summary>
        public static void SetPlatform(RuntimePlatform platform) { Application.platform = platform; }

        /// <summary>The output's Resources folder: AppContext.BaseDirectory + "/Resources".</summary>
        internal static string ResourcesRoot { get { return resourcesRoot; } }

        /// <summary>The builder SceneManager.LoadScene runs for that scene name.</summary>
        public static void RegisterScene(string name, Action build) { sceneBuilders[name] = build; }
        internal static Action FindSceneBuilder(string name) { Action a; sceneBuilders.TryGetValue(name, out a); return a; }

        /// <summary>Input.GetAxis(name) returns this value until it is set again.</summary>
        public static void SetAxis(string axisName, float value) { Input.SetAxis(axisName, value); }

        /// <summary>Presses (down during the next Frame(), held after) or releases a mouse button.</summary>
        public static void SetMouseButton(int button, bool down) { Input.SetMouseButton(button, down); }

        /// <summary>Input.touchCount/GetTouch report these touches until they are set again (none: no touch).</summary>
        public static void SetTouches(params Touch[] touches) { Input.SetTouches(touches); }

        // ---- the frame ----

        public static void Frame()
        {
            Time.Advance(frameTime);
            Input.BeginFrame();
            SceneLoader.RunPendingLoad();
            MainThreadQueue.Run();

            foreach (MonoBehaviour b in behaviours.ToArray())
            {
                if (b.started || !b.awoken || !b.isActiveAndEnabled) continue;
                b.started = true;
                object r = SendLifecycle(b, "Start");
                IEnumerator routine = r as IEnumerator;
                if (routine != null && b.isActiveAndEnabled) coroutines.Start(b, routine, "Start");
            }
            RunAll("Update");
            coroutines.Step(false);
            RunAll("LateUpdate");
            RenderCameras();
            RunAll("OnGUI");
            coroutines.Step(true);
            Input.EndFrame();
            RunDueDestroys();
            if (quitPending) SendQuit();
        }

        /// <summary>Sends OnApplicationQuit (the Player also calls it when it stops at its frame limit).</summary>
        public static void SendQuit()
        {
            quitPending = false;
            Broadcast("OnApplicationQuit", null);
        }

        /// <summary>Behaviours enabled on active objects when the pass begins; one disabled during the pass is skipped.</summary>
        static void RunAll(string message)
        {
            foreach (MonoBehaviour b in behaviours.FindAll(x => x.started && x.isActiveAndEnabled))
                if (b.isActiveAndEnabled) SendLifecycle(b, message);
        }

        static void RunDueDestroys()
        {
            float now = Time.time;
            List<KeyValuePair<Object, float>> due = pendingDestroys.FindAll(p => p.Value <= now);
            pendingDestroys.RemoveAll(p => p.Value <= now);
            foreach (KeyValuePair<Object, float> p in due)
                if (!p.Key.destroyed) p.Key.DestroyNow();
        }

        internal static void ScheduleDestroy(Object obj, float delay)
        {
            pendingDestroys.Add(new KeyValuePair<Object, float>(obj, Time.time + Math.Max(0f, delay)));
        }

        /// <summary>Sends an application message (OnApplicationQuit) to every live behaviour.</summary>
        internal static void Broadcast(string message, object arg)
        {
            foreach (MonoBehaviour b in behaviours.ToArray())
            {
                if (b.destroyed || !b.awoken) continue;
                MethodInfo m = FindMessage(b.GetType(), message, arg);
                if (m != null) Invoke(b, m, m.GetParameters().Length == 0 ? null : new object[] { arg });
            }
        }

        // ---- lifecycle ----

        internal static void Register(MonoBehaviour b) { behaviours.Add(b); }
        internal static void Unregister(MonoBehaviour b) { behaviours.Remove(b); }

        /// <summary>The object became active in hierarchy or the behaviour was enabled: Awake once, then OnEnable.</summary>
        internal static void Activate(MonoBehaviour b)
        {
            if (!b.awoken)
            {
                b.awoken = true;
                SendLifecycle(b, "Awake");
                if (b.destroyed || !b.gameObject.lifecycleActive) return;
            }
            if (b.enabled && !b.onEnableSent)
            {
                b.onEnableSent = true;
                SendLifecycle(b, "OnEnable");
            }
        }

        /// <summary>The object left the active hierarchy or the behaviour was disabled: OnDisable.</summary>
        internal static void Deactivate(MonoBehaviour b)
        {
            if (!b.gameObject.lifecycleActive || b.destroyed) coroutines.StopAll(b);
            if (!b.onEnableSent) return;
            b.onEnableSent = false;
            SendLifecycle(b, "OnDisable");
        }

        internal static object SendLifecycle(MonoBehaviour b, string message)
        {
            MethodInfo m = FindMessage(b.GetType(), message, null);
            if (m == null || m.GetParameters().Length != 0) return null;
            return Invoke(b, m, null);
        }

        /// <summary>
        /// A method of that name on the runtime type at any visibility, most-derived first, taking no
        /// parameter or one parameter that accepts arg. Cached per type and name.
        /// </summary>
        internal static MethodInfo FindMessage(Type type, string name, object arg)
        {
            string key = type.AssemblyQualifiedName + "|" + name + "|" + (arg == null ? "" : arg.GetType().FullName);
            MethodInfo found;
            lock (messageCache)
                if (messageCache.TryGetValue(key, out found)) return found;
            found = null;
            for (Type t = type; t != null && found == null; t = t.BaseType)
            {
                foreach (MethodInfo m in t.GetMethods(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
                {
                    if (m.Name != name || m.IsGenericMethodDefinition) continue;
                    ParameterInfo[] ps = m.GetParameters();
                    if (ps.Length == 0 || (ps.Length == 1 && (arg == null ? !ps[0].ParameterType.IsValueType : ps[0].ParameterType.IsInstanceOfType(arg))))
                    {
                        found = m;
                        if (ps.Length == (arg == null ? 0 : 1)) break;
                    }
                }
            }
            lock (messageCache) messageCache[key] = found;
            return found;
        }

        /// <summary>Exceptions are logged with Debug.LogException and do not stop the frame, as in Unity.</summary>
        internal static object Invoke(Object target, MethodInfo m, object[] args)
        {
            try
            {
                return m.Invoke(target, args);
            }
            catch (TargetInvocationException e)
            {
                Debug.LogException(e.InnerException ?? e, target);
            }
            catch (Exception e)
            {
                Debug.LogException(e, target);
            }
            return null;
        }
    }
}
