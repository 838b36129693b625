// A stand-in for the Unity engine: the frame loop that the host drives, scene loading, time, input,
// sound playback and the player's log.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine {
    // The engine's own part, driven by the host: its scene table, the keys held and the frame loop.
    public static class Engine {
        public static List<GameObject> objects = new List<GameObject>();
        public static Dictionary<string, Action> scenes = new Dictionary<string, Action>();
        public static HashSet<string> keys = new HashSet<string>();
        public static RenderTexture source = new RenderTexture(), destination = new RenderTexture();
        public static bool quit;
        public static string pending;
        // Told the name of a scene about to load, before the current one is left.
        public static Action<string> onLoad;

        static IEnumerable<T> Live<T>() => objects.ToArray().SelectMany(g => g.components.OfType<T>());

        internal static void Send(Object target, string message, params object[] args) {
            if (target)
                target.GetType().GetMethod(message, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic)?.Invoke(target, args);
        }

        public static void Frame(float deltaTime) {
            Time.deltaTime = deltaTime;
            foreach (var a in Live<AudioSource>().Where(a => a.playing)) a.time += deltaTime;
            foreach (var s in Live<MonoBehaviour>().ToList().Where(s => s && !s.started)) {
                s.started = true;
                Send(s, "Start");
            }
            foreach (var s in Live<MonoBehaviour>().Where(s => s.started)) Send(s, "Update");
            foreach (var s in Live<MonoBehaviour>().Where(s => s.GetComponent<Camera>()))
                Send(s, "OnRenderImage", source, destination);
            if (pending == null) return;
            var scene = pending;
            onLoad?.Invoke(scene);
            pending = null;
            objects.Where(g => !g.kept).ToList().ForEach(Object.Destroy);
            scenes[scene]();
        }
    }

    public class AudioSource : Component {
        public float time;
        internal bool playing;
        public void Play(ulong delay) => playing = true;
    }

    public static class Time {
        public static float deltaTime;
    }

    public static class Input {
        public static bool GetKey(string name) => Engine.keys.Contains(name);
    }

    public static class Application {
        public static void Quit() => Engine.quit = true;
    }

    public static class Debug {
        public static void Log(object message) => Console.Error.WriteLine(message);
    }
}

namespace UnityEngine.SceneManagement {
    public static class SceneManager {
        public static void LoadScene(string sceneName) => Engine.pending = sceneName;
    }
}
