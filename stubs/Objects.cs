// Stand-in for Unity (UnityEngine): objects, components and the scene graph, only the members the
// scripts call and the tests read. It is not Unity.
using System.Collections;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
    public class Object
    {
        private string objectName;
        internal bool destroyed;

        public virtual string name
        {
            get { return objectName; }
            set { objectName = value; }
        }

        /// <summary>
        /// Takes effect at once and sends no OnDisable or OnDestroy, whereas Unity delays
        /// destruction to the end of the frame and sends both; a destroyed object then tests false
        /// through the bool operator.
        /// </summary>
        public static void Destroy(Object obj)
        {
            if (obj is GameObject go)
            {
                go.Remove();
            }
            else if (obj != null)
            {
                obj.destroyed = true;
            }
        }

        /// <summary>
        /// Only GameObject originals work, because any other Object leaves go null and the call
        /// throws, whereas Unity also clones components and assets.
        /// </summary>
        public static T Instantiate<T>(T original, Transform parent) where T : Object
        {
            GameObject go = original as GameObject;
            return go.Copy(parent, go.name + "(Clone)") as T;
        }

        public static T[] FindObjectsOfType<T>() where T : Object
        {
            return PlayerLoop.Live().OfType<T>().ToArray();
        }

        public static implicit operator bool(Object obj)
        {
            return obj != null && !obj.destroyed;
        }
    }

    public class Component : Object
    {
        public GameObject gameObject { get; internal set; }

        public Transform transform
        {
            get { return gameObject.transform; }
        }

        public override string name
        {
            get { return gameObject.name; }
            set { gameObject.name = value; }
        }

        public T GetComponent<T>()
        {
            return gameObject.GetComponent<T>();
        }

        internal virtual Component Copy()
        {
            return (Component)MemberwiseClone();
        }
    }

    public class Behaviour : Component
    {
        private bool on = true;

        /// <summary>
        /// Turning a behaviour off only stops an AudioSource and sends no OnDisable, unlike Unity.
        /// </summary>
        public bool enabled
        {
            get { return on; }
            set
            {
                bool was = on;
                on = value;
                if (value && !was && gameObject.activeInHierarchy && this is MonoBehaviour mb && mb.awoke)
                {
                    PlayerLoop.Send(mb, "OnEnable");
                }
                if (!value && this is AudioSource source)
                {
                    source.Stop();
                }
            }
        }
    }

    public class MonoBehaviour : Behaviour
    {
        internal bool awoke;
        internal bool started;

        public void StartCoroutine(string methodName)
        {
            var method = GetType().GetMethod(methodName, PlayerLoop.Flags);
            if (method != null && method.ReturnType == typeof(IEnumerator))
            {
                StartCoroutine((IEnumerator)method.Invoke(this, null));
            }
        }

        public void StartCoroutine(IEnumerator routine)
        {
            PlayerLoop.Step(this, routine);
        }

        public void Invoke(string methodName, float time)
        {
            PlayerLoop.Later(this, GetType().GetMethod(methodName, PlayerLoop.Flags), time);
        }

        public static void print(object message)
        {
            Debug.Log(message);
        }

        internal override Component Copy()
        {
            var copy = (MonoBehaviour)base.Copy();
            copy.awoke = copy.started = false;
            return copy;
        }
    }

    public class GameObject : Object
    {
        internal List<Component> components = new List<Component>();
        private bool active = true;

        public GameObject(string name)
        {
            this.name = name;
            transform = new Transform();
            transform.gameObject = this;
            components.Add(transform);
            PlayerLoop.objects.Add(this);
        }

        public Transform transform { get; private set; }

        public string tag { get; set; } = "Untagged";

        public bool activeSelf
        {
            get { return active; }
        }

        public bool activeInHierarchy
        {
            get { return active && (transform.parent == null || transform.parent.gameObject.activeInHierarchy); }
        }

        /// <summary>
        /// Going inactive only stops the audio sources below, whereas Unity also sends OnDisable to
        /// every script there.
        /// </summary>
        public void SetActive(bool value)
        {
            bool was = activeInHierarchy;
            active = value;
            if (was != activeInHierarchy)
            {
                Wake(value);
            }
        }

        /// <summary>
        /// Runs what Unity runs when this object and its active children come alive or go dark.
        /// </summary>
        internal void Wake(bool alive)
        {
            foreach (Component c in components.ToArray())
            {
                if (alive && c is MonoBehaviour mb)
                {
                    Alive(mb);
                }
                if (!alive && c is AudioSource source)
                {
                    source.Stop();
                }
            }
            foreach (Transform child in transform.children.ToArray())
            {
                if (child.gameObject.activeSelf)
                {
                    child.gameObject.Wake(alive);
                }
            }
        }

        public T GetComponent<T>()
        {
            return components.OfType<T>().FirstOrDefault();
        }

        public T AddComponent<T>() where T : Component, new()
        {
            var c = new T();
            c.gameObject = this;
            if (c is RectTransform rt)
            {
                rt.Take(transform);
                components[0] = transform = rt;
                return c;
            }
            components.Add(c);
            if (c is MonoBehaviour mb && activeInHierarchy)
            {
                Alive(mb);
            }
            return c;
        }

        private static void Alive(MonoBehaviour mb)
        {
            if (!mb.awoke)
            {
                mb.awoke = true;
                PlayerLoop.Send(mb, "Awake");
            }
            if (mb.enabled)
            {
                PlayerLoop.Send(mb, "OnEnable");
            }
        }

        /// <summary>
        /// Scripts without the method are skipped silently, whereas Unity's default RequireReceiver
        /// option logs an error when no script takes the message.
        /// </summary>
        public void SendMessage(string methodName, object value)
        {
            foreach (MonoBehaviour mb in components.OfType<MonoBehaviour>().ToArray())
            {
                PlayerLoop.Send(mb, methodName, value);
            }
        }

        public static GameObject Find(string name)
        {
            return PlayerLoop.objects.FirstOrDefault(go => go.name == name && go.activeInHierarchy);
        }

        internal GameObject Copy(Transform parent, string copyName)
        {
            var copy = new GameObject(copyName);
            copy.active = false;
            copy.tag = tag;
            copy.components.Clear();
            foreach (Component c in components)
            {
                Component k = c.Copy();
                k.gameObject = copy;
                copy.components.Add(k);
            }
            copy.transform = (Transform)copy.components[0];
            copy.transform.SetParent(parent);
            foreach (Transform child in transform.children)
            {
                child.gameObject.Copy(copy.transform, child.name);
            }
            copy.SetActive(active);
            return copy;
        }

        internal void Remove()
        {
            destroyed = true;
            foreach (Component c in components)
            {
                c.destroyed = true;
            }
            foreach (Transform child in transform.children.ToArray())
            {
                child.gameObject.Remove();
            }
            transform.SetParent(null);
            PlayerLoop.objects.Remove(this);
        }
    }

    public class Transform : Component
    {
        internal List<Transform> children = new List<Transform>();
        private Vector3 euler;

        public Transform parent { get; private set; }

        /// <summary>
        /// There is one position with no parent space, so moving a parent does not move its
        /// children, unlike Unity's world position.
        /// </summary>
        public Vector3 position { get; set; }

        public Vector3 localScale { get; set; } = new Vector3(1, 1, 1);

        public int childCount
        {
            get { return children.Count; }
        }

        public Vector3 eulerAngles
        {
            get { return euler; }
            set { euler = new Vector3(Turn(value.x), Turn(value.y), Turn(value.z)); }
        }

        public Quaternion rotation
        {
            get { return Quaternion.Euler(euler.x, euler.y, euler.z); }
            set { eulerAngles = value.eulerAngles; }
        }

        public void SetParent(Transform p)
        {
            bool was = gameObject.activeInHierarchy;
            parent?.children.Remove(this);
            parent = p;
            p?.children.Add(this);
            if (was != gameObject.activeInHierarchy)
            {
                gameObject.Wake(!was);
            }
        }

        /// <summary>
        /// Matches direct children by exact name only, whereas Unity's Transform.Find also follows
        /// paths such as a/b.
        /// </summary>
        public Transform Find(string n)
        {
            return children.FirstOrDefault(c => c.name == n);
        }

        public Transform GetChild(int index)
        {
            return children[index];
        }

        public int GetSiblingIndex()
        {
            return parent == null ? 0 : parent.children.IndexOf(this);
        }

        public void SetSiblingIndex(int index)
        {
            if (parent != null)
            {
                parent.children.Remove(this);
                parent.children.Insert(System.Math.Clamp(index, 0, parent.children.Count), this);
            }
        }

        internal void Take(Transform old)
        {
            position = old.position;
            localScale = old.localScale;
            euler = old.euler;
            children = old.children;
            parent = old.parent;
            foreach (Transform child in children)
            {
                child.parent = this;
            }
            if (parent != null)
            {
                parent.children[parent.children.IndexOf(old)] = this;
            }
        }

        internal override Component Copy()
        {
            var copy = (Transform)base.Copy();
            copy.parent = null;
            copy.children = new List<Transform>();
            return copy;
        }

        private static float Turn(float angle)
        {
            angle %= 360f;
            return angle < 0 ? angle + 360f : angle;
        }
    }

    public class RectTransform : Transform
    {
        public Vector2 anchoredPosition { get; set; }

        public Vector2 sizeDelta { get; set; }
    }
}
