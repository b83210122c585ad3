// Stand-in for the Unity engine: the player loop that loads scenes and calls the scripts' messages
// frame by frame. A host program (the player, the tests) registers a builder for each scene.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Globalization;
using System.Reflection;
using System.Runtime.CompilerServices;

[assembly: InternalsVisibleTo("Player")]

namespace UnityEngine
{
    public static class Host
    {
        public const float FrameTime = 1f / 60f;

        static readonly Dictionary<string, Action> builders = new Dictionary<string, Action>();
        internal static List<GameObject> objects = new List<GameObject>();
        internal static string sceneName = "";
        internal static string sceneToLoad;
        // What Later was given since the last frame ended; at that frame's end it becomes due, and
        // the next frame runs it first.
        static List<Action> queued = new List<Action>();
        static List<Action> due = new List<Action>();
        static readonly List<KeyValuePair<MonoBehaviour, IEnumerator>> coroutines = new List<KeyValuePair<MonoBehaviour, IEnumerator>>();

        public static bool quit { get; internal set; }

        /// <summary>
        /// The speed in m/s that the phone's location device reports; -1 while it has no fix.
        /// </summary>
        public static float locationSpeed = -1;

        /// <summary>
        /// The objects of the loaded scene, in the order they were made.
        /// </summary>
        public static IReadOnlyList<GameObject> sceneObjects
        {
            get { return objects; }
        }

        public static void RegisterScene(string name, Action build)
        {
            builders[name] = build;
        }

        /// <summary>
        /// A new run of the app: no scene, time 0, settings in the given file, no permission granted.
        /// </summary>
        public static void Reset(string prefsPath)
        {
            // Numbers are read and written the invariant way, whatever the machine's locale.
            CultureInfo.CurrentCulture = CultureInfo.InvariantCulture;
            Unload();
            sceneName = "";
            sceneToLoad = null;
            quit = false;
            locationSpeed = -1;
            queued.Clear();
            due.Clear();
            Time.time = Time.timeSinceLevelLoad = 0;
            Screen.orientation = ScreenOrientation.Portrait;
            Application.platform = RuntimePlatform.LinuxPlayer;
            Android.Permission.granted.Clear();
            PlayerPrefs.Open(prefsPath);
        }

        /// <summary>
        /// Runs an action on the next frame, as a platform service answers after its own dialog.
        /// </summary>
        public static void Later(Action action)
        {
            queued.Add(action);
        }

        /// <summary>
        /// One frame: last frame's answers, Start, FixedUpdate, Update and coroutines, then a
        /// requested scene load. Returns whether a scene was loaded.
        /// </summary>
        public static bool Frame()
        {
            foreach (Action action in due)
                Run(action);
            due = new List<Action>();
            foreach (MonoBehaviour script in Scripts())
            {
                if (script.started || script.destroyed)
                    continue;
                script.started = true;
                if (Call(script, "Start") is IEnumerator routine)
                    Step(script, routine);
            }
            foreach (MonoBehaviour script in Scripts())
                Call(script, "FixedUpdate");
            foreach (MonoBehaviour script in Scripts())
                Call(script, "Update");
            foreach (var routine in coroutines.ToArray())
                Step(routine.Key, routine.Value);
            Time.time += FrameTime;
            Time.timeSinceLevelLoad += FrameTime;
            due = queued;
            queued = new List<Action>();
            string name = sceneToLoad;
            sceneToLoad = null;
            if (name == null)
                return false;
            if (!builders.ContainsKey(name))
            {
                Debug.Log("Scene '" + name + "' couldn't be loaded because it has not been added to the build settings");
                return false;
            }
            Load(name);
            return true;
        }

        /// <summary>
        /// Builds a scene at once, in place of the loaded one.
        /// </summary>
        public static void Load(string name)
        {
            Unload();
            sceneToLoad = null;
            sceneName = name;
            Time.timeSinceLevelLoad = 0;
            builders[name]();
            foreach (GameObject go in objects.ToArray())
                foreach (Component c in go.components.ToArray())
                    if (c is MonoBehaviour script)
                        Call(script, "Awake");
        }

        static void Unload()
        {
            List<GameObject> old = objects;
            objects = new List<GameObject>();
            foreach (GameObject go in old)
                foreach (Component c in go.components)
                {
                    if (c is MonoBehaviour script)
                        Call(script, "OnDestroy");
                    c.destroyed = true;
                }
            foreach (GameObject go in old)
                go.destroyed = true;
            coroutines.Clear();
        }

        // The enabled scripts on active objects, as they stand when the phase begins.
        static List<MonoBehaviour> Scripts()
        {
            List<MonoBehaviour> list = new List<MonoBehaviour>();
            foreach (GameObject go in objects)
                if (go.activeInHierarchy)
                    foreach (Component c in go.components)
                        if (c is MonoBehaviour script && script.enabled)
                            list.Add(script);
            return list;
        }

        static void Step(MonoBehaviour script, IEnumerator routine)
        {
            int i = coroutines.FindIndex(r => r.Value == routine);
            bool more = false;
            Run(() => more = routine.MoveNext());
            if (more && i < 0)
                coroutines.Add(new KeyValuePair<MonoBehaviour, IEnumerator>(script, routine));
            else if (!more && i >= 0)
                coroutines.RemoveAt(i);
        }

        // Calls a message by name, whatever its access; a script's exception goes to the log.
        static object Call(MonoBehaviour script, string message)
        {
            MethodInfo m = script.GetType().GetMethod(message, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, null, Type.EmptyTypes, null);
            object result = null;
            if (m != null && !script.destroyed)
                Run(() => result = m.Invoke(script, null));
            return result;
        }

        public static void Run(Action action)
        {
            try
            {
                action();
            }
            catch (Exception e)
            {
                Exception inner = e is TargetInvocationException && e.InnerException != null ? e.InnerException : e;
                Debug.Log(inner.GetType().Name + ": " + inner.Message + "\n" + inner.StackTrace);
            }
        }
    }
}
