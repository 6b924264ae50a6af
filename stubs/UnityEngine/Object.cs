// Stand-in for the Unity engine: objects, components, the hierarchy and the messages that the
// game's scripts use. Not Unity's code; the frame loop that drives them is in Host.cs.
using System;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
    public class Object
    {
        public virtual string name { get; set; }
        internal bool destroyed;

        // As in Unity, a destroyed object compares equal to null.
        public static bool operator ==(Object a, Object b)
        {
            bool aNull = (object)a == null || a.destroyed, bNull = (object)b == null || b.destroyed;
            return aNull || bNull ? aNull && bNull : ReferenceEquals(a, b);
        }
        public static bool operator !=(Object a, Object b) => !(a == b);
        public override bool Equals(object other) => base.Equals(other);
        public override int GetHashCode() => base.GetHashCode();

        /// <summary>
        /// The rotation argument is ignored in this stub, unlike Unity, which gives the copy that
        /// rotation.
        /// </summary>
        public static GameObject Instantiate(GameObject original, Vector3 position, Quaternion rotation)
        {
            var map = new Dictionary<Object, Object>();
            GameObject copy = Host.Copy(original, null, map);
            foreach (var pair in map)
                if (pair.Key is Component c)
                    foreach (FieldInfo f in c.GetType().GetFields(BindingFlags.Public | BindingFlags.Instance))
                        f.SetValue(pair.Value, Host.MapReference(f.GetValue(c), map));
            copy.name = original.name + "(Clone)";
            copy.transform.position = position;
            Host.Activate(copy);
            return copy;
        }

        public static void Destroy(Object obj, float t = 0f) => Host.destroyQueue.Add((obj, Time.time + t));

        public static void DontDestroyOnLoad(Object target) =>
            ((target as Component)?.gameObject ?? (GameObject)target).keptOnLoad = true;

        public static T FindObjectOfType<T>() where T : Object
        {
            foreach (GameObject go in Host.objects)
                if (go.activeInHierarchy && go.GetComponent<T>() is T found) return found;
            return null;
        }
    }

    public class GameObject : Object
    {
        public string tag = "Untagged";
        public Transform transform;
        public GameObject gameObject => this;
        public bool activeSelf { get; internal set; } = true;
        internal bool keptOnLoad;
        internal readonly List<Component> components = new List<Component>();

        public GameObject(string name, params Type[] components)
        {
            this.name = name;
            Type transformType = Array.Find(components, t => typeof(Transform).IsAssignableFrom(t)) ?? typeof(Transform);
            transform = (Transform)AddComponentOfType(transformType);
            foreach (Type t in components)
                if (t != transformType) AddComponentOfType(t);
            Host.objects.Add(this);
        }

        public bool activeInHierarchy => activeSelf && (transform.parent == null || transform.parent.gameObject.activeInHierarchy);

        public void SetActive(bool value)
        {
            bool wasActive = activeInHierarchy;
            activeSelf = value;
            Host.ActiveChanged(this, wasActive);
        }

        public T GetComponent<T>() => (T)(object)components.Find(c => c is T);

        public T[] GetComponents<T>() => components.FindAll(c => c is T).ConvertAll(c => (T)(object)c).ToArray();

        public T AddComponent<T>() where T : Component
        {
            var component = (T)AddComponentOfType(typeof(T));
            Host.Activate(this);
            return component;
        }

        internal Component AddComponentOfType(Type type)
        {
            var component = (Component)Activator.CreateInstance(type);
            component.owner = this;
            components.Add(component);
            return component;
        }

        public static GameObject Find(string name) => Host.objects.Find(go => go.name == name && go.activeInHierarchy);

        public void SendMessage(string methodName, object value)
        {
            foreach (var behaviour in GetComponents<MonoBehaviour>()) Host.Send(behaviour, methodName, value);
        }
    }

    public class Component : Object
    {
        internal GameObject owner;
        public override string name { get => owner.name; set => owner.name = value; }
        public GameObject gameObject => owner;
        public Transform transform => owner.transform;
        public string tag => owner.tag;
        public T GetComponent<T>() => owner.GetComponent<T>();
        public T[] GetComponents<T>() => owner.GetComponents<T>();
    }

    public class Behaviour : Component
    {
        /// <summary>
        /// A plain field in this stub: setting it calls no OnEnable or OnDisable, unlike Unity,
        /// where toggling a MonoBehaviour's enabled does.
        /// </summary>
        public bool enabled = true;
    }

    public class MonoBehaviour : Behaviour
    {
        internal bool awoken, started, onEnabled;

        public void Invoke(string methodName, float time) => InvokeRepeating(methodName, time, -1f);

        public void InvokeRepeating(string methodName, float time, float repeatRate) =>
            Host.invokes.Add(new Host.PendingInvoke { behaviour = this, method = methodName, time = Time.time + time, repeatRate = repeatRate });

        public void CancelInvoke() => Host.invokes.RemoveAll(i => ReferenceEquals(i.behaviour, this));

        public void CancelInvoke(string methodName) => Host.invokes.RemoveAll(i => ReferenceEquals(i.behaviour, this) && i.method == methodName);

        public static void print(object message) => Debug.Log(message);
    }

    /// <summary>No rotation or scale: a child's world position is its parent's plus its local one.</summary>
    public class Transform : Component
    {
        public Vector3 localPosition;
        public Vector3 localScale = new Vector3(1, 1, 1);
        internal Transform parentTransform;
        internal readonly List<Transform> children = new List<Transform>();

        public Transform parent => parentTransform;

        public Vector3 position
        {
            get => parent == null ? localPosition : parent.position + localPosition;
            set => localPosition = parent == null ? value : value - parent.position;
        }

        public void SetParent(Transform newParent)
        {
            bool wasActive = gameObject.activeInHierarchy;
            Vector3 world = position;
            parentTransform?.children.Remove(this);
            parentTransform = newParent;
            newParent?.children.Add(this);
            position = world;
            Host.ActiveChanged(gameObject, wasActive);
        }
    }

    public class RectTransform : Transform
    {
    }
}
