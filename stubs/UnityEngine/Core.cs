// Stand-in for the Unity engine: vectors, colours, time, screen, random numbers, logging and the
// inspector attributes.
using System;

namespace UnityEngine
{
    public struct Vector3
    {
        public float x, y, z;

        public Vector3 (float x, float y, float z)
        {
            this.x = x;
            this.y = y;
            this.z = z;
        }

        public static Vector3 forward { get { return new Vector3(0, 0, 1); } }

        public static Vector3 operator + (Vector3 a, Vector3 b) { return new Vector3(a.x + b.x, a.y + b.y, a.z + b.z); }

        public static Vector3 operator - (Vector3 a, Vector3 b) { return new Vector3(a.x - b.x, a.y - b.y, a.z - b.z); }

        public static Vector3 operator * (Vector3 a, float d) { return new Vector3(a.x * d, a.y * d, a.z * d); }
    }

    public struct Quaternion
    {
        /// <summary>
        /// Gives all four parts zero, unlike Unity, whose identity has w = 1.
        /// </summary>
        public static Quaternion identity { get { return new Quaternion(); } }
    }

    public struct Color
    {
        public float r, g, b, a;

        public Color (float r, float g, float b, float a = 1f)
        {
            this.r = r;
            this.g = g;
            this.b = b;
            this.a = a;
        }

        public static Color red { get { return new Color(1, 0, 0); } }
        public static Color green { get { return new Color(0, 1, 0); } }
        public static Color white { get { return new Color(1, 1, 1); } }

        /// <summary>
        /// Compares exactly here; Unity's Color == treats nearly equal colours as equal.
        /// </summary>
        public static bool operator == (Color x, Color y) { return x.Equals(y); }

        public static bool operator != (Color x, Color y) { return !x.Equals(y); }

        public override bool Equals (object other) { return other is Color c && r == c.r && g == c.g && b == c.b && a == c.a; }

        public override int GetHashCode () { return HashCode.Combine(r, g, b, a); }
    }

    public static class Time
    {
        /// <summary>
        /// The length of the current frame in seconds, set by the frame loop.
        /// </summary>
        public static float deltaTime;
    }

    public static class Screen
    {
        /// <summary>
        /// Fixed at 1080 in this stub, unlike Unity, which reports the real screen height.
        /// </summary>
        public static int height = 1080;
    }

    public static class Random
    {
        static System.Random generator = new System.Random();

        public static void InitState (int seed)
        {
            generator = new System.Random(seed);
        }

        /// <summary>
        /// An int from min up to but not including max.
        /// </summary>
        public static int Range (int min, int max)
        {
            return generator.Next(min, max);
        }

        public static float Range (float min, float max)
        {
            return min + (float)generator.NextDouble() * (max - min);
        }
    }

    public static class Debug
    {
        public static void Log (object message)
        {
            Console.Error.WriteLine(message);
        }
    }

    public class HeaderAttribute : Attribute
    {
        /// <summary>
        /// The header text is dropped.
        /// </summary>
        public HeaderAttribute (string header) { }
    }

    public class HideInInspector : Attribute
    {
    }
}
