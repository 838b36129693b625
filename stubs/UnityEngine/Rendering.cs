// A stand-in for the Unity engine's cameras, materials and renderer. Nothing is drawn: materials keep
// what is set on them, and Graphics and GL take their calls.
using System.Collections.Generic;

namespace UnityEngine {
    public enum HideFlags { None, HideAndDontSave }

    public class Camera : Component {
        public float fieldOfView = 60, aspect = 16f / 9;

        // Camera space looks along -Z; with no rotation only z flips and the position moves it.
        public Matrix4x4 cameraToWorldMatrix {
            get {
                var m = Matrix4x4.identity;
                var p = transform.position;
                m.SetRow(0, new Vector4(1, 0, 0, p.x));
                m.SetRow(1, new Vector4(0, 1, 0, p.y));
                m.SetRow(2, new Vector4(0, 0, -1, p.z));
                return m;
            }
        }
    }

    public class Shader : Object { }

    public class Material : Object {
        readonly Dictionary<string, object> properties = new Dictionary<string, object>();

        public Material(Shader shader) { }

        public void SetMatrix(string name, Matrix4x4 value) => properties[name] = value;
        public Matrix4x4 GetMatrix(string name) => (Matrix4x4)properties[name];
        public void SetVector(string name, Vector4 value) => properties[name] = value;
        public Vector4 GetVector(string name) => (Vector4)properties[name];
        public bool SetPass(int pass) => true;
    }

    public class RenderTexture : Object {
        public static RenderTexture active;
    }

    public static class Graphics {
        public static void Blit(RenderTexture source, RenderTexture dest) { }
    }

    public static class GL {
        public const int QUADS = 7;
        public static void PushMatrix() { }
        public static void PopMatrix() { }
        public static void LoadOrtho() { }
        public static void Begin(int mode) { }
        public static void End() { }
        public static void MultiTexCoord2(int unit, float x, float y) { }
        public static void Vertex3(float x, float y, float z) { }
    }
}
