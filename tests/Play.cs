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

    /// <summary>
    /// Adds the script to a new object and sets each of its empty object fields to a new active
    /// object, with that component where the field asks for one, and arrays to count of them.
    /// </summary>
    protected static T Scene<T>(int count = 0) where T : MonoBehaviour, new()
    {
        T script = Make(typeof(T).Name).AddComponent<T>();
        foreach (var field in typeof(T).GetFields().Where(f => f.GetValue(script) == null))
        {
            var type = field.FieldType.GetElementType() ?? field.FieldType;
            if (type != typeof(GameObject) && !type.IsSubclassOf(typeof(Component)))
            {
                continue;
            }
            if (field.FieldType.IsArray)
            {
                var array = System.Array.CreateInstance(type, count);
                for (int i = 0; i < count; i++)
                {
                    array.SetValue(Part(type, field.Name + i), i);
                }
                field.SetValue(script, array);
            }
            else
            {
                field.SetValue(script, Part(type, field.Name));
            }
        }
        return script;
    }

    private static object Part(System.Type type, string name)
    {
        var go = Make(name);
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
