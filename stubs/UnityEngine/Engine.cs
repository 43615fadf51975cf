// Stand-in for the Unity engine's player loop. Not a Unity API: the host (a console program or a
// test) builds a scene's objects and drives the frames, keys and scene loads through this class.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using UnityEngine.SceneManagement;

namespace UnityEngine
{
    public static class Engine
    {
        internal class Routine { public IEnumerator body; public double resumeAt; public int frame; }
        internal class Invocation { public string method; public double next; public float rate; }

        internal static readonly List<GameObject> objects = new List<GameObject>();
        private static readonly List<Object> toDestroy = new List<Object>();
        private static readonly Dictionary<(Type, string, int), MethodInfo> methods = new Dictionary<(Type, string, int), MethodInfo>();
        private const double Epsilon = 1e-4;
        internal static double now;
        internal static int frame;
        internal static Scene activeScene;
        internal static string sceneToLoad;
        internal static AsyncOperation loading;

        /// <summary>Seconds of game time per frame when none is given.</summary>
        public static float FrameTime = 0.02f;
        /// <summary>Scene names by build index, as in the build settings.</summary>
        public static List<string> ScenesInBuild = new List<string>();
        /// <summary>What Resources.Load finds, by name.</summary>
        public static readonly Dictionary<string, Object> Resources = new Dictionary<string, Object>();
        /// <summary>Set by Application.Quit and Application.OpenURL.</summary>
        public static bool QuitRequested;
        public static string OpenedURL;
        /// <summary>Exceptions thrown by scripts; Unity logs them and goes on.</summary>
        public static readonly List<Exception> Errors = new List<Exception>();

        /// <summary>Unloads everything, forgets the host's sceneLoaded handlers and starts the clock again, for a new run.</summary>
        public static void Reset()
        {
            foreach (GameObject go in objects.Where(o => o.transform.parent == null).ToArray()) DestroyNow(go);
            objects.Clear();
            toDestroy.Clear();
            now = 0;
            frame = 0;
            Time.timeScale = 1;
            Time.deltaTime = 0;
            Input.Clear();
            activeScene = new Scene();
            sceneToLoad = null;
            SceneManager.Forget();
            Resources.Clear();
            QuitRequested = false;
            OpenedURL = null;
            Errors.Clear();
            AudioListener.volume = 1;
        }

        /// <summary>Takes an object and its children out of the scene: a prefab that scripts instantiate. Components added to it later are not woken.</summary>
        public static GameObject MakePrefab(GameObject go)
        {
            Transform.SetInScene(go, false);
            return go;
        }

        public static void PressKey(KeyCode key) { Input.Press(key); }
        public static void ReleaseKey(KeyCode key) { Input.Release(key); }

        /// <summary>Runs frames for the given seconds of unscaled time.</summary>
        public static void Run(float seconds)
        {
            int frames = Math.Max(1, (int)Math.Round(seconds / FrameTime));
            for (int i = 0; i < frames; i++) Frame(FrameTime);
        }

        public static void Frame() { Frame(FrameTime); }

        public static void Frame(float dt)
        {
            frame++;
            Time.deltaTime = dt * Time.timeScale;
            now += Time.deltaTime;
            bool starting = true;
            for (int pass = 0; starting && pass < 10; pass++)
            {
                starting = false;
                foreach (MonoBehaviour m in Live())
                {
                    if (m.started || !m.enabled) continue;
                    m.started = true;
                    starting = true;
                    Call(m, "Start");
                }
            }
            foreach (MonoBehaviour m in Live()) if (m.started && m.enabled) Call(m, "Update");
            // Unity runs FixedUpdate on a fixed timestep, zero or more times per frame and before
            // Update; this stub runs it exactly once per frame, after Update.
            foreach (MonoBehaviour m in Live()) if (m.started && m.enabled) Call(m, "FixedUpdate");
            foreach (GameObject go in objects.ToArray())
                foreach (MonoBehaviour m in go.components.OfType<MonoBehaviour>().ToArray())
                {
                    if (!go.activeInHierarchy) { m.routines.Clear(); }
                    foreach (Routine r in m.routines.ToArray())
                        if (r.frame != frame && now >= r.resumeAt - Epsilon && !Advance(r)) m.routines.Remove(r);
                    foreach (Invocation inv in m.invocations.ToArray())
                        while (now >= inv.next - Epsilon && !m.destroyed)
                        {
                            if (go.activeInHierarchy && m.enabled) Call(m, inv.method);
                            if (inv.rate <= 0) { m.invocations.Remove(inv); break; }
                            inv.next += inv.rate;
                        }
                }
            foreach (Object o in toDestroy.ToArray()) DestroyNow(o);
            toDestroy.Clear();
            Input.EndFrame();
            if (sceneToLoad != null) LoadScene();
        }

        private static IEnumerable<MonoBehaviour> Live()
        {
            foreach (GameObject go in objects.ToArray())
                foreach (MonoBehaviour m in go.components.OfType<MonoBehaviour>().ToArray())
                    if (go.activeInHierarchy && !m.destroyed) yield return m;
        }

        internal static void Awake(Component c)
        {
            // Unity defers Awake on an inactive object until it is first activated; this stub
            // calls it at once for any object in the scene, active or not.
            if (c is MonoBehaviour m && c.gameObject.inScene) Call(m, "Awake");
        }

        // Runs a coroutine to its next yield; false once it has ended.
        internal static bool Advance(Routine r)
        {
            try
            {
                if (!r.body.MoveNext()) return false;
            }
            catch (Exception e)
            {
                Report(e);
                return false;
            }
            r.frame = frame;
            // Only WaitForSeconds delays a routine here; any other yielded value, a nested
            // coroutine included, resumes it on the next frame, whereas Unity waits for a yielded
            // coroutine to finish.
            r.resumeAt = r.body.Current is WaitForSeconds wait ? now + wait.seconds : 0;
            return true;
        }

        // Calls a script's method by name, as Unity calls its messages, whatever its access.
        internal static void Call(MonoBehaviour target, string name) { Call(target, name, null); }

        internal static void Call(MonoBehaviour target, string name, object[] arguments)
        {
            int count = arguments == null ? 0 : arguments.Length;
            var key = (target.GetType(), name, count);
            if (!methods.TryGetValue(key, out MethodInfo method))
            {
                for (Type t = target.GetType(); method == null && t != null; t = t.BaseType)
                    method = t.GetMethods(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly)
                        .FirstOrDefault(mi => mi.Name == name && mi.GetParameters().Length == count);
                methods[key] = method;
            }
            if (method == null) return;
            try
            {
                method.Invoke(target, arguments);
            }
            catch (TargetInvocationException e)
            {
                Report(e.InnerException);
            }
        }

        private static void Report(Exception e)
        {
            Errors.Add(e);
            Debug.LogError(e);
        }

        internal static void Destroy(Object o)
        {
            if (o != null) toDestroy.Add(o);
        }

        private static void DestroyNow(Object o)
        {
            if (o.destroyed) return;
            if (o is Component c)
            {
                if (c is MonoBehaviour m) Call(m, "OnDestroy");
                c.destroyed = true;
                c.gameObject.components.Remove(c);
                return;
            }
            var go = (GameObject)o;
            foreach (Transform child in go.transform.children.ToArray()) DestroyNow(child.gameObject);
            foreach (MonoBehaviour m in go.components.OfType<MonoBehaviour>().ToArray()) Call(m, "OnDestroy");
            foreach (Component part in go.components) part.destroyed = true;
            go.destroyed = true;
            objects.Remove(go);
            if (go.transform.parent != null) go.transform.parent.children.Remove(go.transform);
        }

        private static void LoadScene()
        {
            string name = sceneToLoad;
            sceneToLoad = null;
            foreach (GameObject go in objects.Where(o => o.transform.parent == null && !o.persistent).ToArray()) DestroyNow(go);
            activeScene = new Scene(name, ScenesInBuild.IndexOf(name));
            if (loading != null) loading.isDone = true;
            loading = null;
            SceneManager.OnLoaded(activeScene);
        }
    }
}
