using System;
using System.Linq;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// Each test starts on an empty scene, builds its objects as the scene would and runs frames.
/// </summary>
public abstract class Play
{
    protected Play()
    {
        PlayerLoop.Clear();
    }

    protected static GameObject Make(string name, Transform parent = null)
    {
        var go = new GameObject(name);
        go.transform.SetParent(parent);
        return go;
    }

    protected static T Scene<T>(int count = 0, bool shown = true) where T : MonoBehaviour, new()
    {
        return Fill(Make(typeof(T).Name).AddComponent<T>(), count, shown);
    }

    /// <summary>
    /// Sets each empty object field of the script to a new object named after it, with the
    /// component the field asks for, and each array to count of them.
    /// </summary>
    protected static T Fill<T>(T script, int count = 0, bool shown = true) where T : Component
    {
        foreach (var field in typeof(T).GetFields().Where(f => f.GetValue(script) == null))
        {
            var type = field.FieldType.GetElementType() ?? field.FieldType;
            if (type != typeof(GameObject) && !type.IsSubclassOf(typeof(Component)))
            {
                continue;
            }
            if (field.FieldType.IsArray)
            {
                var array = Array.CreateInstance(type, count);
                for (int i = 0; i < count; i++)
                {
                    array.SetValue(Part(type, field.Name + i, shown), i);
                }
                field.SetValue(script, array);
            }
            else
            {
                field.SetValue(script, Part(type, field.Name, shown));
            }
        }
        return script;
    }

    private static object Part(Type type, string name, bool shown)
    {
        var go = Make(name);
        go.SetActive(shown);
        if (type == typeof(GameObject))
        {
            return go;
        }
        return typeof(GameObject).GetMethod("AddComponent").MakeGenericMethod(type).Invoke(go, null);
    }

    /// <summary>
    /// A one and zero for each object, shown or hidden.
    /// </summary>
    protected static string On(params GameObject[] objects)
    {
        return string.Concat(objects.Select(go => go.activeSelf ? '1' : '0'));
    }

    /// <summary>
    /// Checks that the shown parts, the objects named after fields, are these names.
    /// </summary>
    protected static void Shown(string names, string step = "")
    {
        var shown = UnityEngine.Object.FindObjectsOfType<Transform>().Select(t => t.name).Where(n => n.StartsWith("_"));
        Assert.Equal(step + ": " + string.Join(" ", names.Split(' ', StringSplitOptions.RemoveEmptyEntries).OrderBy(n => n)),
            step + ": " + string.Join(" ", shown.OrderBy(n => n)));
    }

    /// <summary>
    /// Presses each handler in turn, as "Handler arguments=shown parts", and checks what it shows.
    /// </summary>
    protected static void Walk(MonoBehaviour script, params string[] steps)
    {
        foreach (string step in steps)
        {
            string[] words = step.Split('=')[0].Split(' ');
            object[] args = words.Skip(1).Select(w => int.TryParse(w, out int i) ? (object)i : w).ToArray();
            script.GetType().GetMethod(words[0]).Invoke(script, args);
            Shown(step.Split('=')[1], step);
        }
    }

    protected static void Run(float seconds)
    {
        PlayerLoop.Run(seconds);
    }

    protected static bool Plays(Animator anim, string state)
    {
        return anim.GetCurrentAnimatorStateInfo(0).IsName(state);
    }

    protected static AudioClip Clip(float seconds)
    {
        return AudioClip.Create("clip", (int)(seconds * 1000), 1, 1000, false);
    }
}
