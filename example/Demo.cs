// The start: plays the engine's part for this demo. It lays out the scenes (the engine's scene files
// are not written), runs a frame every 1/60 s and prints what a user would see.
using System;
using System.Diagnostics;
using System.Reflection;
using System.Threading;
using UnityEngine;
using UnityEngine.SceneManagement;

public static class Demo {
    static readonly (string scene, Type script)[] timeline = {
        ("IntroScene", typeof(IntroSceneMainCam)), ("SecondScene", typeof(SecondMainCam)),
        ("ThirdNoScene", typeof(ThirdMainCam)), ("FourthScene", typeof(FourthMainCam)),
        ("FifthScene", typeof(FitfthMainCam)), ("SixScene", typeof(SixMainCam)),
        ("SevenScene", typeof(SevenMainCam)), ("EigthScene", typeof(EigthMainCam)),
        ("PippelScene", typeof(PipMainCam)),
    };

    /// <summary>Fills the engine's scene table.</summary>
    public static void Layout() {
        foreach (var (scene, script) in timeline) Engine.scenes[scene] = () => Build(scene, script);
    }

    static void Build(string scene, Type script) {
        new GameObject("Music").AddComponent<MusicScript>();
        var camera = new GameObject("Main Camera");
        // The shader is set into the serialized field, as the editor's serializer would.
        typeof(RaymarchCamera).GetField("_shader", BindingFlags.Instance | BindingFlags.NonPublic)
            .SetValue(camera.AddComponent<RaymarchCamera>(), new Shader());
        camera.AddComponent(script);
        if (scene == "IntroScene") {
            var prefab = new GameObject("Sphere");
            prefab.AddComponent<Spherequad>();
            Engine.objects.Remove(prefab); // a prefab asset is not in the scene
            new GameObject("Spheres").AddComponent<SphereController>().sphere = prefab;
        }
        var others = scene == "SevenScene" ? new[] { "music", "skinlesslove", "swallow", "xreg", "code" }
            : scene == "PippelScene" ? new[] { "ESC" } : new string[0];
        foreach (var name in others) new GameObject(name).transform.position = new Vector3(0, -10, 0);
    }

    static void Show() {
        foreach (var g in Engine.objects) Console.WriteLine($"  {g.name} at {g.transform.position}");
    }

    static void Main() {
        Layout();
        Engine.onLoad = scene => {
            Show();
            var music = GameObject.Find("Music");
            Console.WriteLine($"{scene} at {(music ? music.GetComponent<AudioSource>().time : 0):F2} s of soundtrack");
        };
        SceneManager.LoadScene("IntroScene");
        var clock = Stopwatch.StartNew();
        for (long frame = 1; !Engine.quit; frame++) {
            Engine.keys.Clear();
            while (!Console.IsInputRedirected && Console.KeyAvailable)
                if (Console.ReadKey(true).Key == ConsoleKey.Escape) Engine.keys.Add("escape");
            Engine.Frame(1 / 60f);
            long wait = frame * 1000 / 60 - clock.ElapsedMilliseconds;
            if (wait > 0) Thread.Sleep((int)wait);
        }
        Console.WriteLine("Quit");
        Show();
    }
}
