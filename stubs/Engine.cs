// Stand-in for the Unity engine's runtime: scenes built by registered builders, the frame loop
// (Awake, Start, Update, Invoke, tweens, scene loads), and the pointer that the host presses.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
    public static class Engine
    {
        public const float FrameTime = 0.02f;

        internal class Pending
        {
            public MonoBehaviour behaviour;
            public string method;
            public float due;
        }

        internal static int frame;
        internal static List<GameObject> scene = new List<GameObject>();
        internal static readonly List<Pending> invokes = new List<Pending>();
        internal static readonly List<iTween> tweens = new List<iTween>();
        internal static readonly Dictionary<string, Action> builders = new Dictionary<string, Action>(StringComparer.OrdinalIgnoreCase);
        internal static string pendingLoad;

        /// <summary>The objects of the loaded scene, in the order they were made.</summary>
        public static IEnumerable<GameObject> Objects { get { return scene; } }

        /// <summary>True while a scene load, Invoke or tween waits, or an active script has not started.</summary>
        public static bool Busy
        {
            get { return pendingLoad != null || invokes.Count > 0 || tweens.Count > 0 || Behaviours().Any(b => !b.started && b.gameObject.activeInHierarchy); }
        }

        public static void Register(string sceneName, Action build)
        {
            builders[sceneName] = build;
        }

        /// <summary>Drops the scene, what waits on it, the stored prefs, the time and the pointer.</summary>
        public static void Reset()
        {
            scene = new List<GameObject>();
            invokes.Clear();
            tweens.Clear();
            pendingLoad = null;
            Application.loadedLevelName = null;
            PlayerPrefs.DeleteAll();
            frame = 0;
            Input.held = Input.down = Input.up = Input.pendingDown = Input.pendingUp = false;
        }

        public static void Press(Vector2 point)
        {
            Input.mousePosition = new Vector3(point.x, point.y, 0);
            Input.held = Input.pendingDown = true;
        }

        public static void Move(Vector2 point)
        {
            Input.mousePosition = new Vector3(point.x, point.y, 0);
        }

        public static void Release()
        {
            Input.held = false;
            Input.pendingUp = true;
        }

        public static void Step()
        {
            frame++;
            Input.down = Input.pendingDown;
            Input.up = Input.pendingUp;
            Input.pendingDown = Input.pendingUp = false;

            foreach (MonoBehaviour b in Behaviours().ToList())
                if (!b.awoken && b.gameObject.activeInHierarchy)
                {
                    b.awoken = true;
                    Call(b, "Awake");
                }
            foreach (MonoBehaviour b in Behaviours().ToList())
                if (!b.started && b.gameObject.activeInHierarchy)
                {
                    b.started = true;
                    Call(b, "Start");
                }
            if (Input.down)
            {
                Collider c = ColliderAt(Input.mousePosition);
                if (c)
                    SendMessage(c.gameObject, "OnMouseDown");
            }
            foreach (MonoBehaviour b in Behaviours().ToList())
                if (b.started && b.gameObject.activeInHierarchy)
                    Call(b, "Update");

            foreach (Pending p in invokes.Where(p => p.due <= Time.time).ToList())
            {
                invokes.Remove(p);
                Call(p.behaviour, p.method);
            }
            foreach (iTween t in tweens.Where(t => t.end <= Time.time).ToList())
            {
                tweens.Remove(t);
                t.Finish();
            }

            if (pendingLoad != null)
            {
                string name = builders.Keys.First(k => string.Equals(k, pendingLoad, StringComparison.OrdinalIgnoreCase));
                pendingLoad = null;
                scene = new List<GameObject>();
                invokes.Clear();
                tweens.Clear();
                Application.loadedLevelName = name;
                builders[name]();
            }
        }

        /// <summary>
        /// The hit test takes the first active object, in the order objects were made, whose
        /// collider's screen rectangle holds the point. Unity instead casts a ray from the camera
        /// through the point and takes the nearest collider it hits.
        /// </summary>
        internal static Collider ColliderAt(Vector2 point)
        {
            return scene.Where(g => g.activeInHierarchy).Select(g => g.GetComponent<Collider>())
                .FirstOrDefault(c => c && c.screenRect.Contains(point));
        }

        /// <summary>Calls the method on every script of the object that has it, as SendMessage does.</summary>
        internal static void SendMessage(GameObject target, string method)
        {
            foreach (MonoBehaviour b in target.components.OfType<MonoBehaviour>().ToList())
                Call(b, method);
        }

        static IEnumerable<MonoBehaviour> Behaviours()
        {
            return scene.SelectMany(g => g.components.OfType<MonoBehaviour>());
        }

        /// <summary>Runs a script's method by name, public or not; an exception is printed and the frame goes on.</summary>
        static void Call(MonoBehaviour b, string method)
        {
            MethodInfo m = b.GetType().GetMethod(method, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, null, Type.EmptyTypes, null);
            if (m == null)
                return;
            try
            {
                m.Invoke(b, null);
            }
            catch (TargetInvocationException e)
            {
                Console.WriteLine(b.GetType().Name + "." + method + ": " + e.InnerException.GetType().Name + ": " + e.InnerException.Message);
            }
        }
    }
}
