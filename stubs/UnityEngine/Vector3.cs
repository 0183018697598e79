// A plain stand-in for Unity's math
using System;

namespace UnityEngine
{
    public struct Vector2
    {
        public float x, y;

        public Vector2(float x, float y) => (this.x, this.y) = (x, y);
    }

    public struct Vector3
    {
        public float x, y, z;

        public Vector3(float x, float y, float z = 0) => (this.x, this.y, this.z) = (x, y, z);

        public static Vector3 zero => new Vector3();
        public float magnitude => (float)Math.Sqrt(x * x + y * y + z * z);
        public Vector3 normalized => magnitude > 0 ? this * (1 / magnitude) : zero;

        public static Vector3 operator +(Vector3 a, Vector3 b) => new Vector3(a.x + b.x, a.y + b.y, a.z + b.z);
        public static Vector3 operator -(Vector3 a, Vector3 b) => a + b * -1;
        public static Vector3 operator *(Vector3 a, float d) => new Vector3(a.x * d, a.y * d, a.z * d);

        // A critically damped spring: the offset from the target decays as (c + (v + w c) t) e^(-w t)
        public static Vector3 SmoothDamp(Vector3 current, Vector3 target, ref Vector3 currentVelocity, float smoothTime)
        {
            float omega = 2 / smoothTime, t = Time.deltaTime, decay = (float)Math.Exp(-omega * t);
            Vector3 change = current - target, slope = currentVelocity + change * omega;
            currentVelocity = (currentVelocity - slope * (omega * t)) * decay;
            return target + (change + slope * t) * decay;
        }

        public override string ToString() => FormattableString.Invariant($"({x:F2}, {y:F2}, {z:F2})");
    }

    // Holds its Euler angles, in degrees
    public struct Quaternion
    {
        /// <summary>
        /// These are exactly the angles stored, unlike Unity, which rebuilds eulerAngles from a
        /// unit quaternion in the range 0 to 360, so -30 would read as 330 there.
        /// </summary>
        public Vector3 eulerAngles;

        public static Quaternion Euler(float x, float y, float z) => new Quaternion { eulerAngles = new Vector3(x, y, z) };

        // Turns about z, then x, then y
        public static Vector3 operator *(Quaternion rotation, Vector3 point)
        {
            Turn(ref point.x, ref point.y, rotation.eulerAngles.z);
            Turn(ref point.y, ref point.z, rotation.eulerAngles.x);
            Turn(ref point.z, ref point.x, rotation.eulerAngles.y);
            return point;
        }

        private static void Turn(ref float a, ref float b, float degrees)
        {
            double radians = degrees * Math.PI / 180;
            float cos = (float)Math.Cos(radians), sin = (float)Math.Sin(radians);
            (a, b) = (a * cos - b * sin, a * sin + b * cos);
        }
    }

    public static class Mathf
    {
        public static float Clamp(float value, float min, float max) => Math.Max(min, Math.Min(max, value));
    }
}
