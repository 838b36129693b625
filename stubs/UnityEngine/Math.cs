// A stand-in for the Unity engine: vectors, matrices and the math and random helpers.
using System;

namespace UnityEngine {
    /// <summary>
    /// Equality here is the record's exact field comparison, unlike Unity, whose == treats vectors
    /// that are very close as equal.
    /// </summary>
    public record struct Vector3(float x, float y, float z) {
        public static Vector3 right => new Vector3(1, 0, 0);
        public static Vector3 up => new Vector3(0, 1, 0);
        public static Vector3 forward => new Vector3(0, 0, 1);

        public static Vector3 operator +(Vector3 a, Vector3 b) => new Vector3(a.x + b.x, a.y + b.y, a.z + b.z);
        public static Vector3 operator -(Vector3 a, Vector3 b) => new Vector3(a.x - b.x, a.y - b.y, a.z - b.z);
        public static Vector3 operator -(Vector3 a) => new Vector3(-a.x, -a.y, -a.z);
        public static Vector3 operator *(Vector3 a, float d) => new Vector3(a.x * d, a.y * d, a.z * d);
        public static implicit operator Vector4(Vector3 v) => new Vector4(v.x, v.y, v.z, 0);

        // Moves at most maxDistanceDelta toward target and never past it.
        public static Vector3 MoveTowards(Vector3 current, Vector3 target, float maxDistanceDelta) {
            var d = target - current;
            float length = MathF.Sqrt(d.x * d.x + d.y * d.y + d.z * d.z);
            return length <= maxDistanceDelta ? target : current + d * (maxDistanceDelta / length);
        }

        public override string ToString() => $"({x}, {y}, {z})";
    }

    public record struct Vector4(float x, float y, float z, float w);

    public struct Matrix4x4 {
        Vector4 row0, row1, row2, row3;

        public static Matrix4x4 identity => new Matrix4x4 {
            row0 = new Vector4(1, 0, 0, 0), row1 = new Vector4(0, 1, 0, 0),
            row2 = new Vector4(0, 0, 1, 0), row3 = new Vector4(0, 0, 0, 1)
        };

        /// <summary>
        /// Any index other than 0 to 2 reaches row3, here and in SetRow, unlike Unity, which throws
        /// for an index outside 0 to 3.
        /// </summary>
        public Vector4 GetRow(int index) => index switch { 0 => row0, 1 => row1, 2 => row2, _ => row3 };

        public void SetRow(int index, Vector4 row) {
            switch (index) {
                case 0: row0 = row; break;
                case 1: row1 = row; break;
                case 2: row2 = row; break;
                default: row3 = row; break;
            }
        }
    }

    public static class Mathf {
        public const float Deg2Rad = MathF.PI / 180;
        public static float Sin(float f) => MathF.Sin(f);
        public static float Cos(float f) => MathF.Cos(f);
        public static float Tan(float f) => MathF.Tan(f);
    }

    public static class Random {
        static readonly System.Random random = new System.Random();

        // The int form excludes max, the float form includes it.
        public static int Range(int min, int max) => random.Next(min, max);
        public static float Range(float min, float max) => min + (max - min) * (random.Next(16777217) / 16777216f);
    }
}
