// A stand-in for the Unity engine: the player loop that Unity runs, for the example and the tests.
// It builds scenes through a registered builder, runs frames with their Starts, Updates and
// invokes, and takes key and mouse presses.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
    public static class EngineLoop
    {
        class Invocation
        {
            public MonoBehaviour target;
            public string method;
            public float due;
            public float rate;
        }

        internal static List<GameObject> sceneObjects = new List<GameObject>();
        static List<Invocation> invocations = new List<Invocation>();
        static float gameTime;
        internal static int pendingScene = -1;
        internal static AsyncOperation pendingAsync;
        internal static readonly HashSet<KeyCode> keysDown = new HashSet<KeyCode>();
        internal static bool mouseHeld;
        internal static Vector3 mousePosition;

        /// <summary>Creates the GameObjects of the scene with that build index.</summary>
        public static Action<int> SceneBuilder;
        public static bool HasQuit { get; internal set; }
        public static readonly List<string> OpenedURLs = new List<string>();
        public static readonly List<string> SoundsHeard = new List<string>();
        public static IReadOnlyList<GameObject> SceneObjects => sceneObjects;

        /// <summary>Drops the old scene's objects and invokes and builds the scene with that build index.</summary>
        public static void LoadScene(int index)
        {
            // The old scene's objects are simply dropped and no OnDisable or OnDestroy is called,
            // unlike Unity, which calls them when a scene unloads.
            sceneObjects = new List<GameObject>();
            invocations = new List<Invocation>();
            pendingScene = -1;
            pendingAsync = null;
            Application.loadedLevel = index;
            SceneBuilder(index);
        }

        /// <summary>One frame of that many real seconds, scaled by Time.timeScale.</summary>
        public static void Frame(float seconds)
        {
            Time.deltaTime = seconds * Time.timeScale;
            gameTime += Time.deltaTime;
            List<MonoBehaviour> scripts = sceneObjects.Where(obj => obj.activeSelf)
                .SelectMany(obj => obj.Components).OfType<MonoBehaviour>().Where(script => script.enabled).ToList();
            foreach (MonoBehaviour script in scripts.Where(script => !script.started))
            {
                script.started = true;
                Call(script, "Start");
            }
            foreach (MonoBehaviour script in scripts)
            {
                Call(script, "Update");
            }
            List<Invocation> due = invocations.Where(call => call.due <= gameTime).OrderBy(call => call.due).ToList();
            foreach (Invocation call in due)
            {
                if (call.rate > 0f)
                {
                    call.due += call.rate;
                }
                else
                {
                    invocations.Remove(call);
                }
                Call(call.target, call.method);
            }
            keysDown.Clear();
            if (pendingAsync != null)
            {
                // Progress rises by a fixed quarter each frame, so the scene loads by the end of
                // the fourth frame; in Unity it follows the actual loading.
                pendingAsync.progress = Math.Min(1f, pendingAsync.progress + 0.25f);
                if (pendingAsync.progress >= 1f)
                {
                    pendingScene = pendingAsync.sceneIndex;
                }
            }
            if (pendingScene >= 0)
            {
                LoadScene(pendingScene);
            }
        }

        public static void PressKey(KeyCode key)
        {
            keysDown.Add(key);
        }

        public static void PressMouse(Vector3 position)
        {
            mouseHeld = true;
            mousePosition = position;
        }

        public static void ReleaseMouse()
        {
            mouseHeld = false;
        }

        internal static void Schedule(MonoBehaviour target, string method, float delay, float rate)
        {
            invocations.Add(new Invocation { target = target, method = method, due = gameTime + delay, rate = rate });
        }

        static void Call(MonoBehaviour script, string method)
        {
            for (Type type = script.GetType(); type != null; type = type.BaseType)
            {
                MethodInfo found = type.GetMethod(method, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly, null, Type.EmptyTypes, null);
                if (found != null)
                {
                    found.Invoke(script, null);
                    return;
                }
            }
        }
    }
}
