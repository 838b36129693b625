/*
 * Drives the demo's scenes through Engine.Frame at a fixed 1/60 s step and checks what the scripts
 * visibly do: soundtrack time, scene order and timing, positions of the camera, credits and
 * spheres, quitting on escape, and the shader's inputs. Engine's state is static and shared
 * between tests, so the constructor clears the objects, keys, quit flag and load hook. Load runs
 * one frame because the stub swaps scenes only at the end of a frame, so the new scene's objects
 * exist but have not yet had Start or Update.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using UnityEngine.SceneManagement;
using Xunit;

// One test a job of ../shared/JOBS.md, through the example's scenes and the stand-in's frame loop.
// The tests of one class run one at a time; each starts from an empty scene.
public class JobTests {
    const float dt = 1 / 60f;

    public JobTests() {
        // The list is copied first because Destroy removes objects from Engine.objects; objects
        // kept across loads go too, because Destroy ignores that mark.
        Engine.objects.ToList().ForEach(UnityEngine.Object.Destroy);
        Engine.keys.Clear();
        Engine.quit = false;
        Engine.onLoad = null;
        Demo.Layout();
    }

    static GameObject Load(string scene) {
        SceneManager.LoadScene(scene);
        Engine.Frame(dt);
        return GameObject.Find("Main Camera");
    }

    static void Frames(int count) {
        for (int i = 0; i < count; i++) Engine.Frame(dt);
    }

    static AudioSource Track => GameObject.Find("Music").GetComponent<AudioSource>();

    /// <summary>
    /// The prefab itself is not counted because Demo takes it out of Engine.objects, so only the
    /// named copies appear.
    /// </summary>
    static List<GameObject> Spheres => Engine.objects.Where(g => g.name == "Sphere(Clone)").ToList();

    [Fact]
    public void Job1_OneSoundtrackSurvivesSceneLoads() {
        Load("IntroScene");
        var music = GameObject.Find("Music");
        for (float last = 0; Track.time < 55; last = Track.time) {
            Engine.Frame(dt);
            Assert.True(Track.time >= last);
        }
        // By 55 s the timeline checked in Job2 has passed FourthScene (50 s) but not FifthScene
        // (60 s).
        Assert.NotNull(GameObject.Find("Main Camera").GetComponent<FourthMainCam>());
        // Every scene build adds a Music object, so exactly one survivor, and that one the first,
        // means the later copies were removed.
        Assert.Same(music, Assert.Single(Engine.objects, g => g.name == "Music"));
    }

    [Fact]
    public void Job2_ScenesLoadRightAfterTheirSoundtrackTimes() {
        Load("IntroScene");
        var loads = new List<(string, float)>();
        Engine.onLoad = scene => loads.Add((scene, Track.time));
        while (loads.Count < 8 && Track.time < 150) Engine.Frame(dt);
        var expected = new[] { ("SecondScene", 14f), ("ThirdNoScene", 30f), ("FourthScene", 50f), ("FifthScene", 60f),
            ("SixScene", 100f), ("SevenScene", 110f), ("EigthScene", 130f), ("PippelScene", 140f) };
        Assert.Equal(expected.Select(e => e.Item1), loads.Select(l => l.Item1));
        foreach (var ((_, at), (_, time)) in expected.Zip(loads)) {
            // Each load must fall within two frames after its time: for SecondScene the recorded
            // time must lie in (14, 14.033] s.
            Assert.True(time > at);
            Assert.True(time <= at + 2 * dt);
        }
    }

    [Fact]
    public void Job3_FifthSceneCameraHoldsThenOrbits() {
        var camera = Load("FifthScene").transform;
        var start = camera.position;
        float timer = 0, xAngle = 0, yAngle = 0;
        for (int i = 0; i < 900; i++) {
            Engine.Frame(dt);
            timer += dt;
            if (timer <= 10) {
                Assert.Equal(start, camera.position);
            } else {
                xAngle += dt;
                yAngle += 0.7f * dt;
            }
        }
        // The 900 frames give about 15 s, about 5 s of it orbiting, so d is about 13.5 and the
        // angles are about 5 and 3.5 rad.
        float d = 0.9f * timer;
        Assert.Equal(d + d * MathF.Sin(xAngle), camera.position.x, 1e-4f);
        Assert.Equal(d + d * MathF.Cos(yAngle), camera.position.y, 1e-4f);
        Assert.Equal(-6, camera.position.z);
    }

    [Fact]
    public void Job4_SevenSceneCreditsGlideOntoTheirDestinations() {
        Load("SevenScene");
        var destinations = new Dictionary<string, Vector3> {
            ["music"] = new Vector3(1, -1, 0), ["skinlesslove"] = new Vector3(5.3f, -3.5f, 0),
            ["swallow"] = new Vector3(6, -2, 0), ["xreg"] = new Vector3(-4, 4.5f, 0), ["code"] = new Vector3(-7.5f, 6, 0),
        };
        var credits = destinations.Keys.Select(GameObject.Find).ToList();
        var starts = credits.Select(g => g.transform.position).ToList();
        // Load's frame only built the scene, so the credits must stay put through 59 frames of
        // running scripts and then land exactly within 600 more.
        Frames(59);
        Assert.Equal(starts, credits.Select(g => g.transform.position));
        Frames(600);
        Assert.All(credits, g => Assert.Equal(destinations[g.name], g.transform.position));
    }

    [Fact]
    public void Job5_PippelSceneQuitsOnEscapeAndShowsTheHintAfter160s() {
        Load("PippelScene");
        var esc = GameObject.Find("ESC").transform;
        var start = esc.position;
        Track.time = 159.9f;
        // Frame adds dt before Update, so the script sees about 159.917 s, still short of 160.
        Engine.Frame(dt);
        Assert.Equal(start, esc.position);
        Assert.False(Engine.quit);
        Engine.keys.Add("escape");
        Engine.Frame(dt);
        Assert.True(Engine.quit);

        Engine.keys.Clear();
        Engine.quit = false;
        Track.time = 160;
        Engine.Frame(dt);
        Assert.Equal(new Vector3(0, 1, 0), esc.position);
        Assert.False(Engine.quit);
        Engine.keys.Add("escape");
        Engine.Frame(dt);
        Assert.True(Engine.quit);
    }

    [Fact]
    public void Job6_RaymarchCameraFeedsTheShaderOrPassesThrough() {
        var bare = new GameObject("Bare").AddComponent<RaymarchCamera>();
        RenderTexture.active = null;
        // With no shader in the serialized field, which Demo.Build fills by reflection, no
        // material may be made and RenderTexture.active must stay untouched.
        Engine.Frame(dt);
        Assert.Null(bare._raymarchMaterial);
        Assert.Null(RenderTexture.active);
        UnityEngine.Object.Destroy(bare.gameObject);

        var camera = Load("IntroScene");
        var raymarch = camera.GetComponent<RaymarchCamera>();
        camera.GetComponent<Camera>().fieldOfView = 90;
        camera.GetComponent<Camera>().aspect = 2;
        camera.transform.position = new Vector3(3, 4, 5);
        Engine.Frame(dt);
        var material = raymarch._raymarchMaterial;
        Engine.Frame(dt);
        Assert.Same(material, raymarch._raymarchMaterial);
        Assert.Equal(HideFlags.HideAndDontSave, material.hideFlags);
        // A 90° field of view gives h = tan 45° = 1, so with aspect 2 the rows are the corners
        // (-2, 1, -1), (2, 1, -1), (2, -1, -1) and (-2, -1, -1).
        float h = Mathf.Tan(45 * Mathf.Deg2Rad);
        var frustum = material.GetMatrix("_CamFrustum");
        Assert.Equal(new[] { new Vector4(-2 * h, h, -1, 0), new Vector4(2 * h, h, -1, 0), new Vector4(2 * h, -h, -1, 0),
            new Vector4(-2 * h, -h, -1, 0) }, Enumerable.Range(0, 4).Select(frustum.GetRow));
        Assert.Equal(new Vector4(3, 4, 5, 0), material.GetVector("_CamWorldSpace"));
        // Frame passes Engine.destination to OnRenderImage as its destination.
        Assert.Same(Engine.destination, RenderTexture.active);
    }

    [Fact]
    public void Job7_SphereFieldClonesThePrefab() {
        Load("IntroScene");
        // The extra frame lets the new scene's scripts start.
        Engine.Frame(dt);
        Assert.Equal(GameObject.Find("Spheres").GetComponent<SphereController>().numSpheres, Spheres.Count);
        Assert.All(Spheres.Select(g => g.transform.position), p => {
            Assert.InRange(p.x, -10, 9);
            Assert.InRange(p.y, -8, 7);
            Assert.Equal(MathF.Round(p.x), p.x);
            Assert.Equal(MathF.Round(p.y), p.y);
            Assert.Equal(-1, p.z);
        });
    }

    [Fact]
    public void Job8_SpheresBobDiagonally() {
        Load("IntroScene");
        Engine.Frame(dt);
        var before = Spheres.Select(g => g.transform.position).ToList();
        Engine.Frame(dt);
        var steps = Spheres.Select((g, i) => g.transform.position - before[i]).ToList();
        Assert.All(steps, step => {
            Assert.Equal(step.x, step.y, 1e-5f);
            // Each step must be nonzero and at most 0.4 units a second, which is 0.4/60 ≈ 0.0067
            // per frame, plus a little float slack.
            Assert.InRange(MathF.Abs(step.x), 1e-6f, 0.4f * dt + 1e-5f);
        });
    }
}
