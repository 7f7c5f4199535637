// Stand-in for the Unity engine: its maths types with Unity's meaning, only the members the
// scripts call. System.Numerics does the quaternion arithmetic.
using N = System.Numerics;

namespace UnityEngine
{
    public struct Vector2
    {
        public float x, y;
        public Vector2(float x, float y) { this.x = x; this.y = y; }
    }

    public struct Vector3
    {
        public float x, y, z;
        public Vector3(float x, float y, float z) { this.x = x; this.y = y; this.z = z; }

        public static Vector3 right => new Vector3(1, 0, 0);
        public static Vector3 forward => new Vector3(0, 0, 1);

        public static Vector3 operator +(Vector3 a, Vector3 b) => new Vector3(a.x + b.x, a.y + b.y, a.z + b.z);
        public static Vector3 operator -(Vector3 a, Vector3 b) => new Vector3(a.x - b.x, a.y - b.y, a.z - b.z);
        public static Vector3 operator *(Vector3 a, float d) => new Vector3(a.x * d, a.y * d, a.z * d);

        /// <summary>Approximate, as in Unity: closer than 1e-5.</summary>
        public static bool operator ==(Vector3 a, Vector3 b) => Distance(a, b) < 1e-5f;
        public static bool operator !=(Vector3 a, Vector3 b) => !(a == b);
        public override bool Equals(object other) => other is Vector3 v && this == v;
        public override int GetHashCode() => (x, y, z).GetHashCode();

        public static float Distance(Vector3 a, Vector3 b) => ((N.Vector3)(a - b)).Length();

        /// <summary>t is clamped to 0..1.</summary>
        public static Vector3 Lerp(Vector3 a, Vector3 b, float t) => a + (b - a) * System.Math.Clamp(t, 0f, 1f);

        public static implicit operator N.Vector3(Vector3 v) => new N.Vector3(v.x, v.y, v.z);
        public static implicit operator Vector3(N.Vector3 v) => new Vector3(v.X, v.Y, v.Z);
        public override string ToString() => $"({x:F2}, {y:F2}, {z:F2})";
    }

    public struct Quaternion
    {
        N.Quaternion q;
        Quaternion(N.Quaternion q) { this.q = q; }

        public static Quaternion identity => new Quaternion(N.Quaternion.Identity);

        public static Quaternion AngleAxis(float angle, Vector3 axis) =>
            new Quaternion(N.Quaternion.CreateFromAxisAngle(N.Vector3.Normalize(axis), angle * Mathf.Deg2Rad));

        /// <summary>Unity's order: z, then x, then y.</summary>
        public static Quaternion Euler(float x, float y, float z) =>
            new Quaternion(N.Quaternion.CreateFromYawPitchRoll(y * Mathf.Deg2Rad, x * Mathf.Deg2Rad, z * Mathf.Deg2Rad));

        /// <summary>t is clamped to 0..1.</summary>
        public static Quaternion Lerp(Quaternion a, Quaternion b, float t) =>
            new Quaternion(N.Quaternion.Lerp(a.q, b.q, System.Math.Clamp(t, 0f, 1f)));

        public static Quaternion operator *(Quaternion a, Quaternion b) => new Quaternion(a.q * b.q);
        public static Vector3 operator *(Quaternion a, Vector3 v) => N.Vector3.Transform(v, a.q);

        /// <summary>Each angle in 0..360, in Unity's z, x, y order.</summary>
        public Vector3 eulerAngles
        {
            get
            {
                float x = q.X, y = q.Y, z = q.Z, w = q.W;
                var radians = new Vector3(
                    System.MathF.Asin(System.Math.Clamp(2 * (w * x - y * z), -1f, 1f)),
                    System.MathF.Atan2(2 * (x * z + w * y), 1 - 2 * (x * x + y * y)),
                    System.MathF.Atan2(2 * (x * y + w * z), 1 - 2 * (x * x + z * z)));
                return new Vector3(Degrees(radians.x), Degrees(radians.y), Degrees(radians.z));
            }
        }

        static float Degrees(float radians) => (radians / Mathf.Deg2Rad % 360 + 360) % 360;
    }

    public static class Mathf
    {
        public const float Deg2Rad = System.MathF.PI / 180;
        public static float Abs(float f) => System.Math.Abs(f);
        public static float Round(float f) => System.MathF.Round(f);
        public static int FloorToInt(float f) => (int)System.MathF.Floor(f);

        /// <summary>Moves current towards target by at most maxDelta, never past it.</summary>
        public static float MoveTowards(float current, float target, float maxDelta) =>
            Abs(target - current) <= maxDelta ? target : current + System.MathF.Sign(target - current) * maxDelta;
    }

    public struct Color
    {
        public float r, g, b, a;
        public Color(float r, float g, float b, float a = 1) { this.r = r; this.g = g; this.b = b; this.a = a; }
    }

    public static class Random
    {
        /// <summary>An int from min up to, not including, max.</summary>
        public static int Range(int min, int max) => System.Random.Shared.Next(min, max);
    }
}
