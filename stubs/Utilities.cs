// Stand-in for the Unity engine (UnityEngine): Time (a fixed 0.02 s frame), Debug (to the console),
// Random (a System.Random), Mathf and Application (a frame rate cap that the host's loop does not wait on).
using System;

namespace UnityEngine
{
    public static class Application
    {
        public static int targetFrameRate = -1;
    }

    public static class Time
    {
        public static float timeScale = 1f;

        /// <summary>Time at the start of the current frame, in scaled seconds.</summary>
        public static float time { get; internal set; }
        public static float deltaTime => 0.02f * timeScale;
        public static float unscaledDeltaTime => 0.02f;
        public static float fixedDeltaTime => 0.02f;
    }

    public static class Debug
    {
        public static void Log(object message) => Console.WriteLine(message);

        public static void LogWarning(object message) => Console.WriteLine("Warning: " + message);
    }

    public static class Random
    {
        private static readonly System.Random _random = new System.Random();

        /// <summary>max is excluded.</summary>
        public static int Range(int min, int max) => max <= min ? min : _random.Next(min, max);

        public static float Range(float min, float max) => min + (float)_random.NextDouble() * (max - min);
    }

    public static class Mathf
    {
        public const float PI = (float)Math.PI;

        public static float Max(float a, float b) => Math.Max(a, b);

        public static float Abs(float f) => Math.Abs(f);
    }
}
