// Stand-in for the Unity engine's player loop, which cannot run on these machines. The host (the
// example, or a test) registers scenes by build index, runs frames of a fixed length, delivers
// clicks, collisions and key presses, and resets the engine to empty.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
    public static class Engine
    {
        public const float FrameLength = 0.02f;

        /// <summary>Told the build index of each scene that loads.</summary>
        public static Action<int> SceneLoaded;

        internal static readonly List<GameObject> objects = new List<GameObject>();
        internal static int? pendingLoad;
        internal static KeyCode pressed;
        static readonly Dictionary<int, Action> scenes = new Dictionary<int, Action>();
        static readonly List<(double due, GameObject owner, Action action)> timers = new List<(double, GameObject, Action)>();
        static double clock;

        public static void RegisterScene(int index, Action build)
        {
            scenes[index] = build;
        }

        public static void Reset()
        {
            scenes.Clear();
            objects.Clear();
            timers.Clear();
            PlayerPrefs.values.Clear();
            clock = 0;
            pendingLoad = null;
            pressed = KeyCode.None;
            Time.timeScale = 1;
            Application.loadedLevel = 0;
            SceneLoaded = null;
        }

        /// <summary>The newest object of that name, active or, where activeOnly is false, hidden.</summary>
        public static GameObject Lookup(string name, bool activeOnly)
        {
            return objects.LastOrDefault(o => o.name == name && (o.activeSelf || !activeOnly));
        }

        /// <summary>Carries out a pending Application.LoadLevel, then wakes the new scene.</summary>
        public static void Settle()
        {
            while (pendingLoad is int index)
            {
                pendingLoad = null;
                if (!scenes.TryGetValue(index, out Action build))
                {
                    Debug.LogError("no scene at build index " + index);
                    continue;
                }
                foreach (GameObject gameObject in objects.Where(o => !o.keptOnLoad).ToList())
                {
                    Object.Destroy(gameObject);
                }
                Application.loadedLevel = index;
                build();
                SceneLoaded?.Invoke(index);
                Wake();
            }
        }

        public static void Run(float seconds)
        {
            for (int frames = (int)Math.Round(seconds / FrameLength); frames > 0; frames--)
            {
                Frame();
            }
        }

        public static void Press(KeyCode key)
        {
            pressed = key;
            Frame();
            pressed = KeyCode.None;
        }

        /// <summary>A button's click: the first script on the object with that public method.</summary>
        public static bool Click(GameObject target, string method, params object[] args)
        {
            MonoBehaviour script = Scripts(target).FirstOrDefault(s => s.GetType().GetMethod(method, Types(args)) != null);
            if (script == null)
            {
                return false;
            }
            Call(script, method, args);
            Settle();
            return true;
        }

        public static void Collide(GameObject a, GameObject b)
        {
            foreach (MonoBehaviour script in Scripts(a))
            {
                Call(script, "OnCollisionEnter", new Collision(b));
            }
            foreach (MonoBehaviour script in Scripts(b))
            {
                Call(script, "OnCollisionEnter", new Collision(a));
            }
            Settle();
        }

        internal static void Schedule(float delay, GameObject owner, Action action)
        {
            timers.Add((clock + delay, owner, action));
        }

        /// <summary>Calls the named method, public or not, where the script has it; what it throws is logged, as the engine does.</summary>
        internal static void Call(MonoBehaviour script, string name, params object[] args)
        {
            MethodInfo method = script.GetType().GetMethod(name, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, null, Types(args), null);
            try
            {
                method?.Invoke(script, args);
            }
            catch (TargetInvocationException e)
            {
                Debug.LogError(e.InnerException.GetType().Name + ": " + e.InnerException.Message);
            }
        }

        static Type[] Types(object[] args) => args.Select(a => a.GetType()).ToArray();

        static List<MonoBehaviour> Scripts(GameObject gameObject) => gameObject.components.OfType<MonoBehaviour>().ToList();

        static List<GameObject> Active() => objects.Where(o => o.activeSelf).ToList();

        /// <summary>Awake for scripts of newly active objects, then Start for enabled ones before their first Update.</summary>
        static void Wake()
        {
            List<MonoBehaviour> fresh;
            while ((fresh = Active().SelectMany(Scripts).Where(s => !s.awoken).ToList()).Count > 0)
            {
                foreach (MonoBehaviour script in fresh)
                {
                    script.awoken = true;
                    Call(script, "Awake");
                }
            }
            foreach (MonoBehaviour script in Active().SelectMany(Scripts).Where(s => s.enabled && !s.started))
            {
                script.started = true;
                Call(script, "Start");
            }
        }

        static void Frame()
        {
            Wake();
            clock += Time.deltaTime;
            foreach (var timer in timers.Where(t => t.due <= clock + 1e-4).OrderBy(t => t.due).ToList())
            {
                timers.Remove(timer);
                if (!timer.owner.destroyed)
                {
                    timer.action();
                }
            }
            foreach (MonoBehaviour script in Active().SelectMany(Scripts).Where(s => s.enabled && s.started))
            {
                Call(script, "Update");
            }
            Settle();
        }
    }
}
