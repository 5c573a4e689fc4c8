// Stand-in for Unity's components and static services (UnityEngine): plain objects that keep their
// state, and services that read what the host set. Only the members the game's scripts call.
using System;
using System.Globalization;
using UnityEngine.SocialPlatforms;

namespace UnityEngine
{
    public static class Time
    {
        /// <summary>0 holds every WaitForSeconds but WaitForSecondsRealtime, and the physics.</summary>
        public static float timeScale { get; set; } = 1;
    }

    public static class Input
    {
        /// <summary>The phone's tilt, as the host set it.</summary>
        public static Vector3 acceleration { get; set; }
        public static Gyroscope gyro { get; } = new Gyroscope();

        /// <summary>The phone has no keys, so none is ever held down.</summary>
        public static bool GetKey(string name) => false;
    }

    public class Gyroscope
    {
        public bool enabled;
    }

    public static class Resources
    {
        /// <summary>What the host registered under that name, else null.</summary>
        public static Object Load(string path) => Host.resources.TryGetValue(path, out var o) ? o : null;
    }

    public static class Random
    {
        static readonly System.Random random = new System.Random();

        /// <summary>From min to max, max excluded.</summary>
        public static int Range(int min, int max) => random.Next(min, max);
    }

    public static class SleepTimeout
    {
        public const int NeverSleep = -1;
        public const int SystemSetting = -2;
    }

    public static class Screen
    {
        public static int sleepTimeout { get; set; } = SleepTimeout.SystemSetting;
    }

    public static class Application
    {
        /// <summary>The folder that the host set for saves.</summary>
        public static string persistentDataPath { get; set; } = ".";

        public static void OpenURL(string url) => Console.WriteLine($"[Application] open {url}");
    }

    public static class Social
    {
        public static ISocialPlatform Active { get; set; }
        public static ILocalUser localUser => Active.localUser;
        public static void ReportScore(long score, string board, Action<bool> callback) => Active.ReportScore(score, board, callback);
    }

    public class Collider : Component
    {
        public bool enabled = true;
        public bool isTrigger;
    }

    public class SphereCollider : Collider { }

    public struct ContactPoint
    {
        public Vector3 point;
    }

    public class Collision
    {
        public readonly GameObject gameObject;
        public readonly ContactPoint[] contacts;

        internal Collision(GameObject other, ContactPoint contact)
        {
            gameObject = other;
            contacts = new[] { contact };
        }
    }

    public class AudioSource : Component
    {
        public float pitch = 1;
        public bool isPlaying;
        public void Play() => isPlaying = true;
        public void Stop() => isPlaying = false;
    }

    public class ParticleSystem : Component
    {
        /// <summary>How many particles were emitted; they never die here.</summary>
        public int particleCount;
        public void Emit(int count) => particleCount += count;
    }

    public class TextMesh : Component
    {
        public string text = "";
    }

    public class RectTransform : Component
    {
        public Vector2 sizeDelta;
    }

    public class Material : Object { }

    public struct Color
    {
        public float r, g, b, a;

        public Color(float r, float g, float b, float a = 1) { this.r = r; this.g = g; this.b = b; this.a = a; }

        public static Color white => new Color(1, 1, 1);
        public static Color black => new Color(0, 0, 0);
        public static Color grey => new Color(0.5f, 0.5f, 0.5f);
        public static Color red => new Color(1, 0, 0);
        public static Color yellow => new Color(1, 0.92f, 0.016f);

        public override string ToString() =>
            string.Format(CultureInfo.InvariantCulture, "RGBA({0:F3}, {1:F3}, {2:F3}, {3:F3})", r, g, b, a);
    }
}

namespace UnityEngine.SocialPlatforms
{
    public interface ILocalUser
    {
        void Authenticate(Action<bool> callback);
    }

    public interface ISocialPlatform
    {
        ILocalUser localUser { get; }
        void ReportScore(long score, string board, Action<bool> callback);
    }
}
