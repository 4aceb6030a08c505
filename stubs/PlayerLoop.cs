// Stand-in for Unity's engine loop: it runs frames of the scene built with new GameObject and
// AddComponent (Start, Update, coroutines, Invoke, audio time) and empties it. It is not Unity.
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
    public static class PlayerLoop
    {
        internal const BindingFlags Flags = BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic;
        internal static List<GameObject> objects = new List<GameObject>();
        private static List<Wait> waits = new List<Wait>();
        private static int frame;
        private static double clock;

        private class Wait
        {
            public MonoBehaviour owner;
            public IEnumerator routine;
            public MethodInfo method;
            public int frame;
            public double at;
        }

        /// <summary>
        /// Runs frames of step seconds until seconds of frame time have passed, at least one.
        /// </summary>
        public static void Run(float seconds, float step = 0.02f)
        {
            for (int i = System.Math.Max(1, (int)System.Math.Round(seconds / step)); i > 0; i--)
            {
                Frame(step);
            }
        }

        /// <summary>
        /// Empties the scene and sets time, prefs, the loaded scene and the screen back.
        /// </summary>
        public static void Clear()
        {
            objects.Clear();
            waits.Clear();
            clock = 0;
            Time.time = Time.deltaTime = 0;
            PlayerPrefs.DeleteAll();
            SceneManagement.SceneManager.LoadScene(null);
            Screen.SetResolution(1920, 1080, false);
            Input.mousePosition = Vector3.zero;
        }

        internal static Component[] Live()
        {
            return objects.Where(go => go.activeInHierarchy).SelectMany(go => go.components).ToArray();
        }

        private static void Frame(float step)
        {
            frame++;
            clock += step;
            Time.deltaTime = step;
            Time.time = (float)clock;
            Component[] live = Live();
            foreach (MonoBehaviour mb in live.OfType<MonoBehaviour>())
            {
                if (!mb.started && mb.enabled && mb.gameObject.activeInHierarchy)
                {
                    mb.started = true;
                    Send(mb, "Start");
                }
            }
            foreach (MonoBehaviour mb in live.OfType<MonoBehaviour>())
            {
                if (mb.started && mb.enabled && mb.gameObject.activeInHierarchy)
                {
                    Send(mb, "Update");
                }
            }
            foreach (AudioSource source in live.OfType<AudioSource>())
            {
                source.Advance(step);
            }
            foreach (Wait w in waits.ToArray())
            {
                if (w.frame < frame && w.at <= clock + 1e-6)
                {
                    waits.Remove(w);
                    if (w.routine != null)
                    {
                        Step(w.owner, w.routine);
                    }
                    else if (w.owner)
                    {
                        Call(w.owner, w.method, null);
                    }
                }
            }
        }

        /// <summary>
        /// Runs a coroutine up to its next yield and sets when it goes on.
        /// </summary>
        internal static void Step(MonoBehaviour owner, IEnumerator routine)
        {
            if (!owner)
            {
                return;
            }
            try
            {
                if (!routine.MoveNext())
                {
                    return;
                }
            }
            catch (System.Exception e)
            {
                Debug.Log(e);
                return;
            }
            float wait = routine.Current is WaitForSeconds w ? w.seconds : 0;
            waits.Add(new Wait { owner = owner, routine = routine, frame = frame, at = clock + wait });
        }

        internal static void Later(MonoBehaviour owner, MethodInfo method, float time)
        {
            if (method != null)
            {
                waits.Add(new Wait { owner = owner, method = method, frame = frame, at = clock + time });
            }
        }

        /// <summary>
        /// Calls a message by name, as Unity does, when the script has it.
        /// </summary>
        internal static void Send(MonoBehaviour mb, string message, params object[] args)
        {
            MethodInfo method = mb.GetType().GetMethod(message, Flags);
            if (method != null)
            {
                Call(mb, method, method.GetParameters().Length == 0 ? null : args);
            }
        }

        private static void Call(MonoBehaviour mb, MethodInfo method, object[] args)
        {
            try
            {
                method.Invoke(mb, args);
            }
            catch (TargetInvocationException e)
            {
                Debug.Log(e.InnerException);
            }
        }
    }
}
