/*
 * Stand-in for the Unity engine's value types, static services and plain components that the
 * plug-in and the game stand-in touch. Nothing renders or plays: shaders, materials, sprites and
 * audio sources only carry their names and references. Time, Input and the active scene are
 * settable, so the host and the tests can drive frames, keys and scenes.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
    public struct Vector3
    {
        public float x;
        public float y;
        public float z;

        public Vector3(float x, float y, float z)
        {
            this.x = x;
            this.y = y;
            this.z = z;
        }

        public static Vector3 zero => new(0, 0, 0);

        public static float Distance(Vector3 a, Vector3 b) =>
            (float)Math.Sqrt((a.x - b.x) * (a.x - b.x) + (a.y - b.y) * (a.y - b.y) + (a.z - b.z) * (a.z - b.z));
    }

    public struct Color
    {
        public float r;
        public float g;
        public float b;
        public float a;

        public Color(float r, float g, float b)
        {
            this.r = r;
            this.g = g;
            this.b = b;
            a = 1f;
        }

        public static Color red => new(1, 0, 0);
        public static Color green => new(0, 1, 0);
        public static Color blue => new(0, 0, 1);
        public static Color cyan => new(0, 1, 1);
    }

    public static class Mathf
    {
        public static int FloorToInt(float f) => (int)Math.Floor(f);

        public static float Clamp01(float value) => value < 0f ? 0f : value > 1f ? 1f : value;

        public static float Lerp(float a, float b, float t) => a + (b - a) * Clamp01(t);

        public static float Min(float a, float b) => a < b ? a : b;

        public static float Max(float a, float b) => a > b ? a : b;
    }

    public static class Random
    {
        private static System.Random s_random = new();

        public static void InitState(int seed) => s_random = new System.Random(seed);

        public static float value => (float)s_random.NextDouble();

        public static float Range(float minInclusive, float maxInclusive) => minInclusive + value * (maxInclusive - minInclusive);
    }

    public static class Time
    {
        public static float time { get; set; }
        public static float deltaTime { get; set; } = 0.02f;
        public static float fixedDeltaTime { get; set; } = 0.02f;
        public static int frameCount { get; set; }

        /// <summary>Ends a frame, as the engine's loop does: objects given to Destroy go, and the clock moves on.</summary>
        public static void EndFrame()
        {
            Object.DestroyPending();
            frameCount++;
            time += deltaTime;
        }
    }

    public enum KeyCode
    {
        None,
        A, B, C, D, E, F, G, H, I, J, K, L, M, N, O, P, Q, R, S, T, U, V, W, X, Y, Z,
        Space, Return, Escape, Tab,
        LeftShift, RightShift, LeftControl, RightControl, LeftAlt, RightAlt,
    }

    /// <summary>Key state is set from outside (host or test) with SetKey; a held key counts as pressed.</summary>
    public static class Input
    {
        private static readonly HashSet<KeyCode> s_held = new();

        public static void SetKey(KeyCode key, bool down)
        {
            if (down) s_held.Add(key);
            else s_held.Remove(key);
        }

        public static bool GetKey(KeyCode key) => s_held.Contains(key);

        public static bool GetKeyDown(KeyCode key) => s_held.Contains(key);
    }

    public static class Debug
    {
        public static void Log(object message) => Console.WriteLine($"[Info   :   Unity Log] {message}");

        public static void LogError(object message) => Console.WriteLine($"[Error  :   Unity Log] {message}");
    }

    public static class Resources
    {
        public static T[] FindObjectsOfTypeAll<T>() where T : Object => Object.AllAlive<T>().ToArray();
    }

    public class Sprite : Object
    {
    }

    public class Shader : Object
    {
        private static readonly Dictionary<string, Shader> s_shaders = new();

        public static Shader Find(string name)
        {
            if (!s_shaders.TryGetValue(name, out Shader shader))
                s_shaders[name] = shader = new Shader { name = name };
            return shader;
        }
    }

    public class Material : Object
    {
        public Shader shader { get; set; }
    }

    public class Renderer : Component
    {
        public Material[] sharedMaterials { get; set; } = Array.Empty<Material>();
    }

    public class Collider : Component
    {
    }

    public class AudioSource : Behaviour
    {
        public Audio.AudioMixerGroup outputAudioMixerGroup { get; set; }
    }
}

namespace UnityEngine.Audio
{
    public class AudioMixerGroup : Object
    {
    }

    public class AudioMixer : Object
    {
        private readonly List<AudioMixerGroup> m_groups;

        public AudioMixer(params string[] groupNames) =>
            m_groups = groupNames.Select(n => new AudioMixerGroup { name = n }).ToList();

        /// <summary>Groups whose name contains the search path, in the mixer's order.</summary>
        public AudioMixerGroup[] FindMatchingGroups(string subPath) =>
            m_groups.Where(g => g.name.Contains(subPath)).ToArray();
    }
}

namespace UnityEngine.SceneManagement
{
    public struct Scene
    {
        public string name { get; internal set; }
    }

    public static class SceneManager
    {
        private static Scene s_active = new() { name = "start" };

        public static Scene GetActiveScene() => s_active;

        public static void LoadScene(string sceneName) => s_active = new Scene { name = sceneName };
    }
}

namespace UnityEngine.UI
{
    public class Text : Behaviour
    {
        public string text { get; set; } = "";
        public int resizeTextMaxSize { get; set; }
        public int resizeTextMinSize { get; set; }
    }
}

namespace UnityEngine.Serialization
{
    [AttributeUsage(AttributeTargets.Field)]
    public class FormerlySerializedAsAttribute : Attribute
    {
        public FormerlySerializedAsAttribute(string oldName) => this.oldName = oldName;

        public string oldName { get; }
    }
}
