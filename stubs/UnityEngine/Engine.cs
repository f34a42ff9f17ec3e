// Stand-in for the Unity engine's objects and frame loop: only what the scripts in src/ call.
// No scene, renderer or physics; the start in example/ builds the objects and plays the frames.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
    public static class Engine
    {
        const float Step = 0.02f;
        static int frame;
        static readonly List<MonoBehaviour> behaviours = new List<MonoBehaviour>();
        static readonly List<(int due, Action act)> timers = new List<(int, Action)>();

        public static void Run(float seconds)
        {
            for (int n = (int)MathF.Round(seconds / Step); n > 0; n--)
            {
                frame++;
                foreach (var b in behaviours.ToArray().Where(b => b.gameObject.activeInHierarchy))
                {
                    if (!b.started)
                    {
                        b.started = true;
                        b.Send("Start");
                    }
                }
                foreach (var b in behaviours.ToArray().Where(b => b.gameObject.activeInHierarchy))
                {
                    b.Send("Update");
                }
                foreach (var t in timers.ToArray().Where(t => t.due <= frame))
                {
                    timers.Remove(t);
                    t.act();
                }
            }
        }

        // A click on an object, as the engine sends it: only while the object is shown.
        public static void Click(GameObject target)
        {
            if (target.activeInHierarchy)
            {
                target.Send("OnMouseDown");
            }
        }

        internal static void After(float seconds, Action act) => timers.Add((frame + (int)MathF.Round(seconds / Step), act));

        internal static void Add(MonoBehaviour b) => behaviours.Add(b);
    }

    public class Object
    {
        /// <summary>
        /// Unity's Instantiate clones every component of the original and applies the rotation;
        /// this stub copies only name, tag, active state, position and children, creates no
        /// components and ignores rotation.
        /// </summary>
        public static GameObject Instantiate(GameObject original, Vector3 position, Quaternion rotation, Transform parent)
        {
            var copy = new GameObject(original.name) { tag = original.tag };
            copy.SetActive(original.activeSelf);
            copy.transform.parent = parent;
            copy.transform.position = position;
            foreach (var child in original.transform.children.ToArray())
            {
                Instantiate(child.gameObject, child.position, rotation, copy.transform);
            }
            return copy;
        }
    }

    public class GameObject : Object
    {
        public string name;
        public string tag = "Untagged";
        public readonly Transform transform;
        internal readonly List<Component> components = new List<Component>();

        public GameObject(string name)
        {
            this.name = name;
            transform = AddComponent<Transform>();
        }

        public bool activeSelf { get; private set; } = true;

        public bool activeInHierarchy => activeSelf && (transform.parent == null || transform.parent.gameObject.activeInHierarchy);

        public T AddComponent<T>() where T : Component, new()
        {
            var c = new T { gameObject = this };
            components.Add(c);
            if (c is MonoBehaviour b)
            {
                Engine.Add(b);
                // Awake is sent only when the object is active at the moment the behaviour is
                // added; Unity sends it later, when a hidden object is first activated, which this
                // stub never does.
                if (activeInHierarchy)
                {
                    b.Send("Awake");
                }
            }
            return c;
        }

        public T GetComponent<T>() => components.OfType<T>().FirstOrDefault();

        /// <summary>
        /// Unity sends OnEnable on activation and sends OnDisable to active children as well; here
        /// only OnDisable is sent, and only to this object's own behaviours.
        /// </summary>
        public void SetActive(bool value)
        {
            bool was = activeInHierarchy;
            activeSelf = value;
            if (was && !activeInHierarchy)
            {
                Send("OnDisable");
            }
        }

        internal void Send(string message)
        {
            foreach (var b in components.OfType<MonoBehaviour>())
            {
                b.Send(message);
            }
        }
    }

    public class Component : Object
    {
        public GameObject gameObject { get; internal set; }
        public Transform transform => gameObject.transform;
        public string name => gameObject.name;
    }

    public class Transform : Component
    {
        Transform parentTransform;
        internal readonly List<Transform> children = new List<Transform>();
        public Vector3 position;

        public int childCount => children.Count;

        public Transform parent
        {
            get => parentTransform;
            set
            {
                parentTransform?.children.Remove(this);
                parentTransform = value;
                value?.children.Add(this);
            }
        }
    }

    public class MonoBehaviour : Component
    {
        internal bool started;

        // Unity finds its messages by name, public or private.
        internal void Send(string message)
        {
            GetType().GetMethod(message, BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance)?.Invoke(this, null);
        }

        public void InvokeRepeating(string methodName, float time, float repeatRate)
        {
            Engine.After(time, () =>
            {
                Send(methodName);
                InvokeRepeating(methodName, repeatRate, repeatRate);
            });
        }

        public void StartCoroutine(IEnumerator routine)
        {
            if (routine.MoveNext())
            {
                Engine.After((routine.Current as WaitForSeconds)?.seconds ?? 0, () => StartCoroutine(routine));
            }
        }

        public static void print(object message) => Console.WriteLine(message);
    }

    public class WaitForSeconds
    {
        internal readonly float seconds;

        public WaitForSeconds(float seconds) => this.seconds = seconds;
    }
}
