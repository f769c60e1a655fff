// Stand-in for Unity (UnityEngine), the host engine, which is not rebuilt: the host's side, which
// Unity itself plays. Scenes in build order with the code that builds each, loading, frames
// (pending Starts, Update, coroutines in game or real time, timed destroys, OnGUI, a pending scene
// switch), held keys and a queued click.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
    public static class Host
    {
        class Routine
        {
            public MonoBehaviour owner;
            public IEnumerator body;
            public double at;
            public bool real;
            public int frame;
        }

        static readonly List<(string name, Action build)> scenes = new List<(string, Action)>();
        internal static readonly List<GameObject> objects = new List<GameObject>();
        static readonly List<Routine> routines = new List<Routine>();
        static readonly List<(double at, GameObject target)> destroys = new List<(double, GameObject)>();
        internal static readonly HashSet<KeyCode> keys = new HashSet<KeyCode>();
        internal static (float x, float y)? click;
        internal static bool building;
        internal static string pending;
        static double time;
        static double realTime;
        static int frame;

        public static string Scene { get; private set; }
        public static IReadOnlyList<GameObject> Objects => objects;
        /// <summary>What OnGUI drew in the last frame.</summary>
        public static readonly List<string> Drawn = new List<string>();
        public static bool HasQuit { get; internal set; }

        public static void AddScene(string name, Action build)
        {
            scenes.Add((name, build));
        }

        public static string SceneName(int index)
        {
            return scenes[index].name;
        }

        /// <summary>
        /// Unloads the open scene and builds the named one: its objects and fields first, then Awake
        /// and OnEnable on each active component.
        /// </summary>
        public static void Load(string name)
        {
            foreach (GameObject go in objects.Where(g => g.transform.parent == null).ToList())
                DestroyNow(go);
            routines.Clear();
            destroys.Clear();
            pending = null;
            building = true;
            try { scenes.First(s => s.name == name).build(); }
            finally { building = false; }
            Scene = name;
            foreach (GameObject go in objects.ToList())
                if (go.activeInHierarchy)
                    foreach (Behaviour b in go.components.OfType<Behaviour>().ToList())
                        b.Wake();
        }

        /// <summary>Runs one frame of the given length in seconds.</summary>
        public static void Frame(float seconds)
        {
            frame++;
            Time.unscaledDeltaTime = seconds;
            Time.deltaTime = seconds * Time.timeScale;
            time += Time.deltaTime;
            realTime += seconds;
            List<Behaviour> due;
            while ((due = Live(b => !b.started)).Count > 0)
                foreach (Behaviour b in due)
                    if (!b.started && b.isActiveAndEnabled)
                    {
                        b.started = true;
                        b.Send("Start");
                    }
            SendAll("Update");
            foreach (Routine r in routines.Where(r => r.frame < frame && (r.real ? realTime : time) + 1e-6 >= r.at).ToList())
                if (routines.Remove(r))
                    Resume(r);
            foreach (var d in destroys.Where(d => time + 1e-6 >= d.at).ToList())
            {
                destroys.Remove(d);
                DestroyNow(d.target);
            }
            Drawn.Clear();
            SendAll("OnGUI");
            click = null;
            if (pending != null)
                Load(pending);
        }

        public static void Hold(KeyCode key, bool down)
        {
            if (down) keys.Add(key); else keys.Remove(key);
        }

        /// <summary>Queues a click at GUI coordinates (from the top left) for the next OnGUI.</summary>
        public static void Click(float x, float y)
        {
            click = (x, y);
        }

        /// <summary>Sends the message to each active and enabled behaviour, as long as it stays so.</summary>
        static void SendAll(string message)
        {
            foreach (Behaviour b in Live(b => true))
                if (b.isActiveAndEnabled)
                    b.Send(message);
        }

        static List<Behaviour> Live(Func<Behaviour, bool> which)
        {
            return objects.ToList().SelectMany(g => g.components.OfType<Behaviour>()).Where(b => b.isActiveAndEnabled && which(b)).ToList();
        }

        internal static void Activate(GameObject go, bool on)
        {
            foreach (Behaviour b in go.components.OfType<Behaviour>().ToList())
            {
                if (on)
                    b.Wake();
                else
                {
                    b.Sleep();
                    routines.RemoveAll(r => r.owner == b);
                }
            }
            foreach (Transform child in go.transform.children.ToList())
                if (child.gameObject.activeSelf)
                    Activate(child.gameObject, on);
        }

        internal static void StartRoutine(MonoBehaviour owner, IEnumerator body)
        {
            Resume(new Routine { owner = owner, body = body });
        }

        static void Resume(Routine r)
        {
            // Unlike Unity, which refuses to start a coroutine on an inactive object, the first
            // step runs here before the owner is checked, and the routine is dropped after any
            // step that leaves its owner inactive. Any yielded value other than the two wait
            // types, a nested coroutine included, resumes on the next frame, whereas Unity waits
            // for a nested coroutine to finish.
            if (!r.body.MoveNext() || !r.owner.gameObject.activeInHierarchy)
                return;
            WaitForSecondsRealtime real = r.body.Current as WaitForSecondsRealtime;
            r.real = real != null;
            r.at = r.real ? realTime + real.seconds : time + ((r.body.Current as WaitForSeconds)?.seconds ?? 0f);
            r.frame = frame;
            routines.Add(r);
        }

        internal static void DestroyLater(GameObject go, float t)
        {
            destroys.Add((time + t, go));
        }

        internal static void DestroyNow(GameObject go)
        {
            if (go.destroyed)
                return;
            if (go.activeInHierarchy)
                Activate(go, false);
            go.transform.Attach(null);
            Forget(go);
        }

        static void Forget(GameObject go)
        {
            go.destroyed = true;
            go.activeSelf = false;
            objects.Remove(go);
            foreach (Component c in go.components)
                c.destroyed = true;
            foreach (Transform child in go.transform.children)
                Forget(child.gameObject);
        }
    }
}
