// Stand-in for Unity (UnityEngine): time, screen, input, log, prefs, animation and audio, only the
// members the scripts call and the tests read. It is not Unity.
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
    public static class Time
    {
        public static float deltaTime { get; internal set; }

        public static float time { get; internal set; }
    }

    public static class Screen
    {
        public static int width { get; private set; } = 1920;

        public static int height { get; private set; } = 1080;

        /// <summary>
        /// Changes width and height at once and ignores fullscreen, whereas Unity applies a
        /// resolution change only when the current frame ends.
        /// </summary>
        public static void SetResolution(int width, int height, bool fullscreen)
        {
            Screen.width = width;
            Screen.height = height;
        }
    }

    /// <summary>
    /// The example and the tests put the pointer where it is, as the device would.
    /// </summary>
    public static class Input
    {
        public static Vector3 mousePosition { get; set; }
    }

    /// <summary>
    /// The log goes to standard error, so the console stays for what a program prints.
    /// </summary>
    public static class Debug
    {
        public static void Log(object message)
        {
            System.Console.Error.WriteLine(message);
        }
    }

    public static class Random
    {
        private static System.Random rng = new System.Random();

        public static int Range(int min, int max)
        {
            return rng.Next(min, max);
        }
    }

    public static class Application
    {
        public static event System.Action quitting;

        /// <summary>
        /// Only raises quitting and returns, so the program keeps running, whereas Unity's player
        /// shuts down.
        /// </summary>
        public static void Quit()
        {
            quitting?.Invoke();
        }
    }

    public static class PlayerPrefs
    {
        private static Dictionary<string, int> ints = new Dictionary<string, int>();

        public static void SetInt(string key, int value)
        {
            ints[key] = value;
        }

        public static int GetInt(string key)
        {
            return ints.TryGetValue(key, out int value) ? value : 0;
        }

        public static bool HasKey(string key)
        {
            return ints.ContainsKey(key);
        }

        internal static void DeleteAll()
        {
            ints.Clear();
        }
    }

    public class WaitForSeconds
    {
        internal float seconds;

        public WaitForSeconds(float seconds)
        {
            this.seconds = seconds;
        }
    }

    public class Sprite : Object
    {
    }

    public class Collision
    {
        public GameObject gameObject { get; set; }
    }

    public class Collision2D
    {
        public GameObject gameObject { get; set; }
    }

    public class Camera : Behaviour
    {
        public static Camera main
        {
            get { return FindObjectsOfType<Camera>().FirstOrDefault(c => c.enabled && c.gameObject.tag == "MainCamera"); }
        }
    }

    public struct AnimatorStateInfo
    {
        internal string state;

        public bool IsName(string name)
        {
            return state == name;
        }
    }

    /// <summary>
    /// Keeps the state it plays; playing the state already playing goes on with it.
    /// </summary>
    public class Animator : Behaviour
    {
        private string state;

        public float speed { get; set; } = 1f;

        public void Play(string stateName)
        {
            state = stateName;
        }

        /// <summary>
        /// Ignores layerIndex and at once returns the name Play last stored, with no clips or
        /// transitions behind it, unlike Unity, where each layer keeps its own state.
        /// </summary>
        public AnimatorStateInfo GetCurrentAnimatorStateInfo(int layerIndex)
        {
            return new AnimatorStateInfo { state = state };
        }
    }

    public class AudioClip : Object
    {
        public float length { get; private set; }

        public static AudioClip Create(string name, int lengthSamples, int channels, int frequency, bool stream)
        {
            return new AudioClip { name = name, length = (float)lengthSamples / frequency };
        }
    }

    public class AudioSource : Behaviour
    {
        private float vol = 1f;
        private bool playing;
        private float shots;

        public AudioClip clip { get; set; }

        public bool loop { get; set; }

        public bool mute { get; set; }

        public float time { get; set; }

        public float volume
        {
            get { return vol; }
            set { vol = System.Math.Clamp(value, 0f, 1f); }
        }

        public bool isPlaying
        {
            get { return playing || shots > 0; }
        }

        public void Play()
        {
            playing = clip != null && enabled && gameObject.activeInHierarchy;
            time = 0;
        }

        public void Stop()
        {
            playing = false;
            shots = 0;
            time = 0;
        }

        public void PlayOneShot(AudioClip clip)
        {
            shots = System.Math.Max(shots, clip.length);
        }

        internal void Advance(float dt)
        {
            shots -= dt;
            if (playing)
            {
                time += dt;
                if (time >= clip.length)
                {
                    playing = loop;
                    time = loop ? time - clip.length : 0;
                }
            }
        }
    }
}
