// Stand-in for the Unity engine's object model (Object, GameObject, components, coroutines): just
// enough for the game's scripts to run outside the engine. It is not the engine.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
    [AttributeUsage(AttributeTargets.Field)]
    public class SerializeField : Attribute
    {
    }

    public class Object
    {
        internal bool destroyed;

        public string name { get; set; }

        /// <summary>
        /// A destroyed object equals null, as in the engine.
        /// </summary>
        public static bool operator ==(Object a, Object b)
        {
            bool aIsNull = a is null || a.destroyed;
            bool bIsNull = b is null || b.destroyed;
            return aIsNull || bIsNull ? aIsNull && bIsNull : ReferenceEquals(a, b);
        }

        public static bool operator !=(Object a, Object b) => !(a == b);

        public override bool Equals(object other) => base.Equals(other);

        public override int GetHashCode() => base.GetHashCode();

        /// <summary>
        /// Copies the whole hierarchy; references that lead inside it point at the copies.
        /// </summary>
        public static T Instantiate<T>(T original, Transform parent = null) where T : Object
        {
            var copies = new Dictionary<Object, Object>();
            GameObject copy = Copy(original as GameObject ?? (original as Component).gameObject, copies);

            // All instance fields below MonoBehaviour are copied, private and unserialized ones
            // too, while Unity copies only serialized fields; enabled lives in Behaviour and is
            // not copied, so copies start enabled.
            foreach (var pair in copies.Where(x => x.Key is MonoBehaviour))
            {
                for (Type type = pair.Key.GetType(); type != typeof(MonoBehaviour); type = type.BaseType)
                {
                    foreach (FieldInfo field in type.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
                    {
                        object value = field.GetValue(pair.Key);
                        field.SetValue(pair.Value, value is Object reference && copies.TryGetValue(reference, out Object inside) ? inside : value);
                    }
                }
            }

            copy.transform.SetParent(parent);
            return (T)copies[original];
        }

        private static GameObject Copy(GameObject source, Dictionary<Object, Object> copies)
        {
            // The copy keeps the source's name, where Unity adds "(Clone)" to the root copy's
            // name.
            var copy = new GameObject(source.name);
            copy.SetActive(source.activeSelf);
            copies[source] = copy;
            copies[source.transform] = copy.transform;
            copy.transform.localPosition = source.transform.localPosition;
            copy.transform.localScale = source.transform.localScale;
            copy.transform.localRotation = source.transform.localRotation;

            foreach (Component component in source.components.Where(x => !(x is Transform)))
            {
                copies[component] = copy.AddComponent(component.GetType());
            }

            foreach (Transform child in source.transform)
            {
                Copy(child.gameObject, copies).transform.SetParent(copy.transform);
            }

            return copy;
        }

        /// <summary>
        /// Destruction happens at once and sends no OnDestroy; Unity waits until the end of the
        /// frame and calls OnDestroy.
        /// </summary>
        public static void Destroy(Object obj)
        {
            if (obj is GameObject gameObject)
            {
                foreach (Transform child in gameObject.transform.Cast<Transform>().ToList())
                {
                    Destroy(child.gameObject);
                }

                gameObject.transform.SetParent(null);
                GameObject.all.Remove(gameObject);
                gameObject.components.ForEach(x => x.destroyed = true);
            }
            else if (obj is Component component)
            {
                component.gameObject.components.Remove(component);
            }

            obj.destroyed = true;
        }

        public static void DontDestroyOnLoad(Object target)
        {
            (target as GameObject ?? (target as Component).gameObject).keptOnLoad = true;
        }

        public static T FindObjectOfType<T>() where T : Object => FindObjectsOfType<T>().FirstOrDefault();

        public static T[] FindObjectsOfType<T>() where T : Object
        {
            return GameObject.all.Where(x => x.activeInHierarchy).SelectMany(x => x.components.OfType<T>()).ToArray();
        }
    }

    public sealed class GameObject : Object
    {
        internal static readonly List<GameObject> all = new List<GameObject>();

        internal readonly List<Component> components = new List<Component>();

        internal bool keptOnLoad;

        public GameObject(string name)
        {
            this.name = name;
            transform = (Transform)AddComponent(typeof(Transform));
            all.Add(this);
        }

        public Transform transform { get; }

        public bool activeSelf { get; private set; } = true;

        public bool activeInHierarchy => !destroyed && activeSelf && (transform.parent is null || transform.parent.gameObject.activeInHierarchy);

        /// <summary>
        /// Only the flag changes: no OnEnable or OnDisable is sent, unlike Unity.
        /// </summary>
        public void SetActive(bool value) => activeSelf = value;

        public T AddComponent<T>() where T : Component => (T)AddComponent(typeof(T));

        internal Component AddComponent(Type type)
        {
            // Unity calls Awake as soon as a component joins an active object; here Awake waits
            // for the next RunFrame.
            var component = (Component)Activator.CreateInstance(type);
            component.gameObject = this;
            components.Add(component);
            return component;
        }

        public T GetComponent<T>() => components.OfType<T>().FirstOrDefault();

        public static GameObject Find(string name) => all.FirstOrDefault(x => x.name == name && x.activeInHierarchy);
    }

    public class Component : Object
    {
        public GameObject gameObject { get; internal set; }

        public Transform transform => gameObject.transform;

        public T GetComponent<T>() => gameObject.GetComponent<T>();

        public T GetComponentInChildren<T>(bool includeInactive) => GetComponentsInChildren<T>(includeInactive).FirstOrDefault();

        public T[] GetComponentsInChildren<T>(bool includeInactive)
        {
            if (!includeInactive && !gameObject.activeInHierarchy)
            {
                return new T[0];
            }

            return gameObject.components.OfType<T>()
                .Concat(transform.Cast<Transform>().SelectMany(x => x.GetComponentsInChildren<T>(includeInactive)))
                .ToArray();
        }
    }

    public class Transform : Component, IEnumerable
    {
        private readonly List<Transform> children = new List<Transform>();

        public Transform parent { get; private set; }

        public Vector3 localPosition { get; set; }

        public Vector3 localScale { get; set; } = Vector3.one;

        public Quaternion localRotation { get; set; }

        /// <summary>
        /// Local position, scale and rotation are kept, as in Unity's SetParent(parent, false);
        /// Unity's one-argument call keeps the world position instead.
        /// </summary>
        public void SetParent(Transform newParent)
        {
            parent?.children.Remove(this);
            parent = newParent;
            newParent?.children.Add(this);
        }

        public IEnumerator GetEnumerator() => children.GetEnumerator();
    }

    public class Behaviour : Component
    {
        public bool enabled { get; set; } = true;

        public bool isActiveAndEnabled => enabled && gameObject.activeInHierarchy;
    }

    public class MonoBehaviour : Behaviour
    {
        internal bool awoken;

        internal bool started;

        /// <summary>
        /// Runs the routine to its first yield at once; the player loop goes on with it.
        /// </summary>
        public Coroutine StartCoroutine(IEnumerator routine)
        {
            var coroutine = new Coroutine(this, routine);
            PlayerLoop.coroutines.Add(coroutine);
            coroutine.Step();
            return coroutine;
        }

        public void StopCoroutine(Coroutine coroutine) => PlayerLoop.coroutines.Remove(coroutine);

        internal void SendMessage(string methodName, params object[] args)
        {
            GetType().GetMethod(methodName, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic)?.Invoke(this, args);
        }
    }

    public sealed class Coroutine
    {
        private readonly MonoBehaviour owner;

        private readonly IEnumerator routine;

        private float resumeTime;

        private int lastFrame = -1;

        internal Coroutine(MonoBehaviour owner, IEnumerator routine)
        {
            this.owner = owner;
            this.routine = routine;
        }

        /// <summary>
        /// Deactivating the owner's object does not stop the routine here, unlike Unity; only
        /// destroying the owner does.
        /// </summary>
        internal bool IsDue => owner != null && lastFrame < Time.frameCount && resumeTime <= Time.time + 0.0001f;

        internal void Step()
        {
            lastFrame = Time.frameCount;

            if (!routine.MoveNext() || owner == null)
            {
                PlayerLoop.coroutines.Remove(this);
            }
            else
            {
                resumeTime = routine.Current is WaitForSeconds wait ? Time.time + wait.seconds : 0.0f;
            }
        }
    }

    public sealed class WaitForSeconds
    {
        internal readonly float seconds;

        public WaitForSeconds(float seconds)
        {
            this.seconds = seconds;
        }
    }
}
