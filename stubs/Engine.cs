// Stand-in for Unity's player loop (UnityEngine): scenes registered by the host and loaded at the
// end of a frame, the script messages, Invoke and coroutines on scaled time, and the frame order.
// The host calls AddScene, Open and Frame; the scripts reach it through the Unity types.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;
using UnityEngine.SceneManagement;

namespace UnityEngine
{
    public static class Engine
    {
        static readonly List<(string name, Action build)> scenes = new List<(string, Action)>();
        static readonly Dictionary<(Type, string), MethodInfo> methods = new Dictionary<(Type, string), MethodInfo>();
        static readonly List<(MonoBehaviour owner, string method, double due)> invokes = new List<(MonoBehaviour, string, double)>();
        static readonly List<Coroutine> coroutines = new List<Coroutine>();
        static List<GameObject> objects = new List<GameObject>();
        static string pendingScene;
        static bool loading;
        static int lastId, frame;

        internal static double time, deltaTime;
        internal static Scene activeScene;

        /// <summary>Script exceptions and engine errors printed so far.</summary>
        public static int Errors { get; private set; }

        /// <summary>Registers a scene in build order; its builder creates the scene's objects.</summary>
        public static void AddScene(string name, Action build) => scenes.Add((name, build));

        /// <summary>Loads a scene at once, as the player does with the first scene.</summary>
        public static void Open(string name)
        {
            RequestLoad(name);
            if (pendingScene != null)
                Load(name);
            pendingScene = null;
        }

        internal static int NextId() => ++lastId;

        internal static void Register(GameObject go) => objects.Add(go);

        internal static IEnumerable<GameObject> Objects()
        {
            foreach (var go in objects.ToArray())
                if (!go.destroyed)
                    yield return go;
        }

        internal static void RequestLoad(string name)
        {
            if (scenes.FindIndex(s => s.name == name) < 0)
                Error($"Scene '{name}' couldn't be loaded because it has not been added to the build settings");
            else
                pendingScene = name;
        }

        static void Load(string name)
        {
            int index = scenes.FindIndex(s => s.name == name);
            foreach (var go in objects)
                go.destroyed |= !go.kept;
            objects = objects.FindAll(go => go.kept);
            invokes.RemoveAll(i => i.owner.gameObject.destroyed);
            coroutines.RemoveAll(c => c.owner.gameObject.destroyed);
            Physics.Forget();
            activeScene = new Scene(name, index);
            int first = objects.Count;
            loading = true;
            try { scenes[index].build(); }
            finally { loading = false; }
            foreach (var go in objects.GetRange(first, objects.Count - first))
                if (go.transform.parent == null)
                    ActivationChanged(go);
        }

        /// <summary>
        /// Plays one frame of <paramref name="seconds"/> unscaled time in Unity's order: Start,
        /// FixedUpdate, physics with its trigger and collision messages, Update, the Invokes and
        /// coroutines that are due, LateUpdate, then a pending scene load.
        /// </summary>
        public static void Frame(float seconds)
        {
            frame++;
            deltaTime = seconds * Time.timeScale;
            time += deltaTime;
            bool more = true;
            while (more)
            {
                more = false;
                foreach (var b in Behaviours())
                    if (b.live && !b.started)
                    {
                        b.started = more = true;
                        Send(b, "Start");
                    }
            }
            if (deltaTime > 0)
            {
                SendAll("FixedUpdate");
                Physics.Step((float)deltaTime);
            }
            SendAll("Update");
            RunDue();
            SendAll("LateUpdate");
            if (pendingScene != null)
            {
                string name = pendingScene;
                pendingScene = null;
                Load(name);
            }
        }

        static void RunDue()
        {
            foreach (var call in invokes.ToArray())
                if (call.due <= time + 1e-9 && invokes.Remove(call))
                {
                    var method = Method(call.owner.GetType(), call.method);
                    if (method == null)
                        Error($"Trying to Invoke method: {call.owner.GetType().Name}.{call.method} couldn't be called.");
                    else
                        Call(call.owner, method);
                }
            foreach (var c in coroutines.ToArray())
                if (coroutines.Contains(c) && (c.wakeFrame <= frame && c.wakeAt <= time + 1e-9))
                    Step(c);
        }

        static IEnumerable<Behaviour> Behaviours()
        {
            foreach (var go in Objects())
                if (go.activeInHierarchy)
                    foreach (var c in go.components.ToArray())
                        if (c is Behaviour b)
                            yield return b;
        }

        static void SendAll(string message)
        {
            foreach (var b in Behaviours())
                if (b.live && b.started && b.gameObject.activeInHierarchy)
                    Send(b, message);
        }

        /// <summary>Runs a message on every behaviour of the object, as Unity does for physics events.</summary>
        internal static void SendToObject(GameObject go, string message, object argument)
        {
            foreach (var c in go.components.ToArray())
                if (c is MonoBehaviour b && Method(b.GetType(), message) is MethodInfo m)
                    Call(b, m, argument);
        }

        static void Send(Behaviour b, string message)
        {
            if (Method(b.GetType(), message) is MethodInfo m)
                Call(b, m);
        }

        /// <summary>Finds a method of the script by name, private ones and those of its bases too.</summary>
        static MethodInfo Method(Type type, string name)
        {
            if (methods.TryGetValue((type, name), out var found))
                return found;
            for (var t = type; found == null && t != null && t != typeof(MonoBehaviour); t = t.BaseType)
                foreach (var m in t.GetMethods(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
                    if (m.Name == name && m.GetParameters().Length <= 1)
                    {
                        found = m;
                        break;
                    }
            return methods[(type, name)] = found;
        }

        static object Call(Behaviour target, MethodInfo method, object argument = null)
        {
            try
            {
                return method.Invoke(target, method.GetParameters().Length == 0 ? null : new[] { argument });
            }
            catch (TargetInvocationException e)
            {
                ScriptException(e.InnerException);
                return null;
            }
        }

        /// <summary>Prints a script's exception as Unity's console does, and counts it.</summary>
        public static void ScriptException(Exception e)
        {
            var frameInfo = e.StackTrace?.Split('\n')[0].Trim();
            Error($"{e.GetType().Name}: {e.Message} {frameInfo}");
        }

        internal static void Error(string message)
        {
            Errors++;
            Console.WriteLine("Error: " + message);
        }

        /// <summary>
        /// Brings a behaviour in line with its object: Awake once the object is first active, then
        /// OnEnable while it is enabled and active, OnDisable when that ends.
        /// </summary>
        internal static void Refresh(Behaviour b)
        {
            if (loading || b.gameObject.destroyed) return;
            bool active = b.gameObject.activeInHierarchy;
            if (active && !b.awoken)
            {
                b.awoken = true;
                Send(b, "Awake");
            }
            bool live = active && b.enabled;
            if (live == b.live) return;
            b.live = live;
            Send(b, live ? "OnEnable" : "OnDisable");
        }

        /// <summary>Runs after an object's activeInHierarchy changed, for it and its children.</summary>
        internal static void ActivationChanged(GameObject go)
        {
            if (loading) return;
            foreach (var c in go.components.ToArray())
                if (c is Behaviour b)
                    Refresh(b);
            if (!go.activeInHierarchy)
                coroutines.RemoveAll(c => c.owner.gameObject == go);
            for (int i = 0; i < go.transform.childCount; i++)
            {
                var child = go.transform.GetChild(i).gameObject;
                if (child.activeSelf)
                    ActivationChanged(child);
            }
        }

        internal static void Schedule(MonoBehaviour owner, string method, float delay) =>
            invokes.Add((owner, method, time + delay));

        internal static Coroutine StartCoroutine(MonoBehaviour owner, string method)
        {
            var m = Method(owner.GetType(), method);
            if (m == null || !typeof(IEnumerator).IsAssignableFrom(m.ReturnType))
            {
                Error($"Coroutine '{method}' couldn't be started!");
                return null;
            }
            return Call(owner, m) is IEnumerator routine ? StartCoroutine(owner, routine) : null;
        }

        internal static Coroutine StartCoroutine(MonoBehaviour owner, IEnumerator routine)
        {
            if (!owner.gameObject.activeInHierarchy)
            {
                Error($"Coroutine couldn't be started because the the game object '{owner.name}' is inactive!");
                return null;
            }
            var c = new Coroutine { owner = owner, routine = routine };
            coroutines.Add(c);
            Step(c);
            return c;
        }

        /// <summary>Runs a coroutine to its next yield: null waits a frame, WaitForSeconds scaled time.</summary>
        static void Step(Coroutine c)
        {
            try
            {
                if (!c.routine.MoveNext())
                {
                    coroutines.Remove(c);
                    return;
                }
            }
            catch (Exception e)
            {
                coroutines.Remove(c);
                ScriptException(e);
                return;
            }
            c.wakeFrame = frame + 1;
            c.wakeAt = c.routine.Current is WaitForSeconds wait ? time + wait.seconds : 0;
        }
    }
}
