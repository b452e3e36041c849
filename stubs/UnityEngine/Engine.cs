// Stand-in of the Unity engine's player loop: the scene's objects, scene loading, the frames that
// call Awake, OnEnable, Start and Update, the coroutines and a tap on the board. Unity has no such
// public class; the start (host/) and the tests drive the game through it.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
    public static class Engine
    {
        sealed class Routine
        {
            public MonoBehaviour owner;
            public IEnumerator body;
            public object wait;
            public double until;
            public int frame, step;
        }

        static readonly List<GameObject> objects = new List<GameObject>();
        static readonly List<Routine> routines = new List<Routine>();
        static readonly Dictionary<int, Action> scenes = new Dictionary<int, Action>();
        static readonly List<Action> later = new List<Action>();
        static readonly Dictionary<(Type, string), MethodInfo> messages = new Dictionary<(Type, string), MethodInfo>();
        static bool building;
        static int? pendingScene;
        static int frame, fixedStep;
        static double now, fixedTime;
        static GameObject tapped;

        /// <summary>Game time that one frame lets pass at a time scale of 1.</summary>
        public const float FrameTime = 0.02f;

        /// <summary>A copy of the scene's objects, safe to walk while scripts make and destroy objects.</summary>
        public static IReadOnlyList<GameObject> Objects { get { return objects.ToArray(); } }
        /// <summary>The scene's objects themselves, for look-ups that change nothing.</summary>
        internal static List<GameObject> Live { get { return objects; } }
        public static int SceneIndex { get; private set; } = -1;

        /// <summary>Registers the code that builds and wires scene index, as a scene file would.</summary>
        public static void RegisterScene(int index, Action build) { scenes[index] = build; }

        /// <summary>Loads a scene at once: the current objects go, the builder runs, then the new objects wake.</summary>
        public static void LoadScene(int index)
        {
            pendingScene = null;
            foreach (GameObject go in objects) go.destroyed = true;
            objects.Clear();
            routines.Clear();
            SceneIndex = index;
            building = true;
            try { scenes[index](); }
            finally { building = false; }
            foreach (GameObject go in Objects)
                if (go.activeInHierarchy && !go.awoken) Wake(go);
        }

        internal static void RequestScene(int index) { pendingScene = index; }

        /// <summary>Work a service outside the scenes finishes in the background: it runs at the end of the next frame, whatever scene is loaded.</summary>
        public static void Later(Action work) { later.Add(work); }

        /// <summary>A game object kept out of the scene, as a prefab asset is.</summary>
        public static GameObject Prefab(string name)
        {
            GameObject go = new GameObject(name);
            objects.Remove(go);
            return go;
        }

        /// <summary>Runs one frame in which a tap lands on target: the mouse button is down and a raycast hits it.</summary>
        public static void Tap(GameObject target)
        {
            tapped = target;
            try { Frame(); }
            finally { tapped = null; }
        }

        internal static GameObject TappedObject { get { return tapped; } }

        /// <summary>Runs frames until that much game time has passed, or for that much frame time while the game is paused.</summary>
        public static void Wait(float seconds)
        {
            for (int i = 0; i < Math.Round(seconds / FrameTime); i++) Frame();
        }

        /// <summary>One frame: Start where due, fixed steps, Update, coroutines, background work, and a scene load at its end; true when it loaded one.</summary>
        public static bool Frame()
        {
            frame++;
            foreach (GameObject go in Objects)
                foreach (Behaviour b in Behaviours(go))
                    if (!b.started && b.enabled && go.activeInHierarchy)
                    {
                        b.started = true;
                        Send(b, "Start");
                    }

            Time.deltaTime = FrameTime * Time.timeScale;
            now += Time.deltaTime;
            Time.time = (float)now;
            while (fixedTime + Time.fixedDeltaTime <= now + 1e-6)
            {
                fixedTime += Time.fixedDeltaTime;
                fixedStep++;
                Resume(r => r.wait is WaitForFixedUpdate && r.step < fixedStep);
            }

            foreach (GameObject go in Objects)
                foreach (Behaviour b in Behaviours(go))
                    if (b.started && b.enabled && go.activeInHierarchy) Send(b, "Update");

            Resume(r => (r.wait == null && r.frame < frame) || (r.wait is WaitForSeconds && now + 1e-6 >= r.until));
            Action[] due = later.ToArray();
            later.Clear();
            foreach (Action work in due) work();

            if (!pendingScene.HasValue) return false;
            LoadScene(pendingScene.Value);
            return true;
        }

        static List<Behaviour> Behaviours(GameObject go)
        {
            List<Behaviour> list = new List<Behaviour>();
            foreach (Component c in go.Components.ToArray())
                if (c is Behaviour b) list.Add(b);
            return list;
        }

        /// <summary>An object made while the game runs wakes as its components are added.</summary>
        internal static void Register(GameObject go)
        {
            objects.Add(go);
            if (!building) go.awoken = go.activeInHierarchy;
        }

        internal static void DestroyObject(GameObject go)
        {
            foreach (Transform child in go.transform.children.ToArray()) DestroyObject(child.gameObject);
            go.destroyed = true;
            objects.Remove(go);
            routines.RemoveAll(r => r.owner.gameObject == go);
            go.transform.parent = null;
        }

        internal static void ComponentAdded(Component c)
        {
            if (!building && c.gameObject.awoken && c.gameObject.activeInHierarchy && c is Behaviour b) WakeBehaviour(b);
        }

        internal static void BehaviourEnabled(Behaviour b)
        {
            if (!building && b.gameObject.awoken && b.gameObject.activeInHierarchy) Send(b, "OnEnable");
        }

        /// <summary>The object and those below it that are active in the hierarchy.</summary>
        internal static List<GameObject> ActiveSubtree(GameObject root)
        {
            List<GameObject> list = new List<GameObject>();
            Collect(root, list);
            return list;
        }

        static void Collect(GameObject go, List<GameObject> list)
        {
            if (go.activeInHierarchy) list.Add(go);
            foreach (Transform child in go.transform.children) Collect(child.gameObject, list);
        }

        internal static void ActiveChanged(GameObject root, List<GameObject> before)
        {
            if (building) return;
            foreach (GameObject go in ActiveSubtree(root))
                if (!before.Contains(go)) Wake(go);
            foreach (GameObject go in before)
                if (!go.activeInHierarchy) routines.RemoveAll(r => r.owner.gameObject == go);
        }

        static void Wake(GameObject go)
        {
            bool first = !go.awoken;
            go.awoken = true;
            foreach (Behaviour b in Behaviours(go))
            {
                if (first) WakeBehaviour(b);
                else if (b.enabled) Send(b, "OnEnable");
            }
        }

        static void WakeBehaviour(Behaviour b)
        {
            Send(b, "Awake");
            if (b.enabled) Send(b, "OnEnable");
        }

        /// <summary>Calls a message as Unity does: the most derived declaration of that name, whatever its access.</summary>
        static void Send(Behaviour b, string message)
        {
            Type type = b.GetType();
            if (!messages.TryGetValue((type, message), out MethodInfo method))
            {
                for (Type t = type; t != null && method == null && t != typeof(MonoBehaviour); t = t.BaseType)
                    method = t.GetMethod(message, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly, null, Type.EmptyTypes, null);
                messages[(type, message)] = method;
            }
            if (method == null) return;
            try { method.Invoke(b, null); }
            catch (TargetInvocationException e) { LogException(e.InnerException); }
        }

        internal static void LogException(Exception e)
        {
            Debug.Log(e.GetType().Name + ": " + e.Message + "\n" + e.StackTrace);
        }

        internal static Coroutine StartCoroutine(MonoBehaviour owner, IEnumerator body)
        {
            if (!owner.gameObject.activeInHierarchy)
            {
                Debug.Log("Coroutine couldn't be started because the game object '" + owner.name + "' is inactive!");
                return null;
            }
            Routine r = new Routine { owner = owner, body = body };
            if (Step(r)) routines.Add(r);
            return new Coroutine();
        }

        internal static void StopCoroutines(MonoBehaviour owner) { routines.RemoveAll(r => r.owner == owner); }

        static void Resume(Predicate<Routine> due)
        {
            foreach (Routine r in routines.ToArray())
                if (routines.Contains(r) && due(r))
                {
                    routines.Remove(r);
                    if (Step(r)) routines.Add(r);
                }
        }

        /// <summary>Runs the routine to its next yield; false once it has ended.</summary>
        static bool Step(Routine r)
        {
            try
            {
                if (!r.body.MoveNext()) return false;
            }
            catch (Exception e)
            {
                LogException(e);
                return false;
            }
            r.wait = r.body.Current;
            r.frame = frame;
            r.step = fixedStep;
            if (r.wait is WaitForSeconds w) r.until = now + w.seconds;
            return r.owner.gameObject.activeInHierarchy;
        }
    }
}
