// Stand-in for the Unity engine: the player loop (lifecycle messages, frames, Invoke, Destroy at
// the end of the frame, scene loading) and the calls with which example/ and tests/ do the host's
// part: register a scene builder, step frames, report the 2D physics' contacts, quit.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
    public static class Host
    {
        internal class PendingInvoke { public MonoBehaviour behaviour; public string method; public float time, repeatRate; }

        internal static readonly List<GameObject> objects = new List<GameObject>();
        internal static readonly List<(Object target, float time)> destroyQueue = new List<(Object, float)>();
        internal static readonly List<PendingInvoke> invokes = new List<PendingInvoke>();
        internal static int? sceneToLoad;
        static readonly Dictionary<int, Action> scenes = new Dictionary<int, Action>();
        static bool loading;

        public static void RegisterScene(int buildIndex, Action build) => scenes[buildIndex] = build;

        /// <summary>Every object not kept by DontDestroyOnLoad goes, the builder runs, then what it built wakes.</summary>
        public static void LoadScene(int buildIndex)
        {
            sceneToLoad = null;
            foreach (GameObject go in objects.ToArray())
                if (go.transform.parent == null && !go.keptOnLoad) DestroyNow(go);
            int first = objects.Count;
            loading = true;
            try { scenes[buildIndex](); }
            finally { loading = false; }
            foreach (GameObject go in objects.Skip(first).ToArray())
                if (go.transform.parent == null) Activate(go);
        }

        /// <summary>Runs the given seconds as frames of the given length.</summary>
        public static void Run(float seconds, float frame = 1f / 60)
        {
            for (int i = (int)Math.Round(seconds / frame); i > 0; i--) Step(frame);
        }

        public static void Step(float deltaTime)
        {
            Time.deltaTime = Time.unscaledDeltaTime = deltaTime;
            Time.time += deltaTime;
            foreach (MonoBehaviour b in Behaviours())
                if (!b.started && Live(b)) { b.started = true; Send(b, "Start"); }
            foreach (MonoBehaviour b in Behaviours())
                if (b.started && Live(b)) Send(b, "Update");
            foreach (PendingInvoke i in invokes.ToArray())
            {
                if (i.time > Time.time || !invokes.Contains(i)) continue;
                if (i.repeatRate < 0) invokes.Remove(i);
                else i.time += i.repeatRate;
                Send(i.behaviour, i.method);
            }
            foreach (MonoBehaviour b in Behaviours())
                if (b.started && Live(b)) Send(b, "LateUpdate");
            foreach (var pending in destroyQueue.ToArray())
                if (pending.time <= Time.time) { destroyQueue.Remove(pending); DestroyNow(pending.target); }
            if (sceneToLoad is int index) LoadScene(index);
        }

        /// <summary>The 2D physics reports that two objects met: trigger messages when either collider is a trigger, else collision messages.</summary>
        public static void Touch(GameObject a, GameObject b)
        {
            Collider2D colliderA = a.GetComponent<Collider2D>(), colliderB = b.GetComponent<Collider2D>();
            if (!colliderA.enabled || !colliderB.enabled) return;
            bool trigger = colliderA.isTrigger || colliderB.isTrigger;
            foreach (var (self, other, otherCollider) in new[] { (a, b, colliderB), (b, a, colliderA) })
                foreach (MonoBehaviour behaviour in self.GetComponents<MonoBehaviour>())
                    if (trigger) Send(behaviour, "OnTriggerEnter2D", otherCollider);
                    else Send(behaviour, "OnCollisionEnter2D", new Collision2D { gameObject = other, collider = otherCollider });
        }

        /// <summary>The 2D physics reports that two objects parted.</summary>
        public static void Leave(GameObject a, GameObject b)
        {
            // Only OnTriggerExit2D is sent, even when neither collider is a trigger, where Unity
            // sends OnCollisionExit2D to two solid colliders that part; disabled colliders are not
            // skipped here either.
            foreach (var (self, other) in new[] { (a, b), (b, a) })
                foreach (MonoBehaviour behaviour in self.GetComponents<MonoBehaviour>())
                    Send(behaviour, "OnTriggerExit2D", other.GetComponent<Collider2D>());
        }

        public static void Quit()
        {
            foreach (MonoBehaviour b in Behaviours())
                if (b.gameObject.activeInHierarchy) Send(b, "OnApplicationQuit");
        }

        /// <summary>The n-th active object of that name, in creation order.</summary>
        public static GameObject Find(string name, int n = 1) =>
            objects.Where(go => go.name == name && go.activeInHierarchy).ElementAtOrDefault(n - 1);

        static List<MonoBehaviour> Behaviours() => objects.ToArray().SelectMany(go => go.GetComponents<MonoBehaviour>()).ToList();

        static bool Live(MonoBehaviour b) => !b.destroyed && b.enabled && b.gameObject.activeInHierarchy;

        /// <summary>Calls a message method, private ones too; as in Unity, what it throws is logged and the frame goes on.</summary>
        internal static void Send(MonoBehaviour behaviour, string method, params object[] args)
        {
            MethodInfo m = behaviour.GetType().GetMethods(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic)
                .FirstOrDefault(x => x.Name == method && x.GetParameters().Length == args.Length);
            try { m?.Invoke(behaviour, args); }
            catch (TargetInvocationException e) { Debug.LogError(e.InnerException); }
        }

        internal static void ActiveChanged(GameObject go, bool wasActive)
        {
            if (go.activeInHierarchy && !wasActive) Activate(go);
            else if (!go.activeInHierarchy && wasActive) Deactivate(go);
        }

        /// <summary>Awake the first time an object is active, OnEnable each time; children too.</summary>
        internal static void Activate(GameObject go)
        {
            if (loading || !go.activeInHierarchy) return;
            foreach (MonoBehaviour b in go.GetComponents<MonoBehaviour>())
            {
                if (!go.activeInHierarchy) return;
                if (!b.awoken) { b.awoken = true; Send(b, "Awake"); }
                if (b.enabled && !b.onEnabled) { b.onEnabled = true; Send(b, "OnEnable"); }
            }
            foreach (Transform child in go.transform.children.ToArray()) Activate(child.gameObject);
        }

        static void Deactivate(GameObject go)
        {
            foreach (MonoBehaviour b in go.GetComponents<MonoBehaviour>())
                if (b.onEnabled) { b.onEnabled = false; Send(b, "OnDisable"); }
            foreach (Transform child in go.transform.children.ToArray()) Deactivate(child.gameObject);
        }

        static void DestroyNow(Object target)
        {
            if (target == null) return;
            // A component destroyed on its own is only marked and removed from its object; a
            // MonoBehaviour gets neither OnDisable nor OnDestroy in this stub, unlike Unity, which
            // sends both.
            if (target is Component component)
            {
                component.destroyed = true;
                component.gameObject.components.Remove(component);
                return;
            }
            var go = (GameObject)target;
            if (go.activeInHierarchy) Deactivate(go);
            go.transform.parent?.children.Remove(go.transform);
            Remove(go);
        }

        static void Remove(GameObject go)
        {
            foreach (Transform child in go.transform.children.ToArray()) Remove(child.gameObject);
            foreach (MonoBehaviour b in go.GetComponents<MonoBehaviour>())
                if (b.awoken) Send(b, "OnDestroy");
            go.components.ForEach(c => c.destroyed = true);
            go.destroyed = true;
            objects.Remove(go);
            invokes.RemoveAll(i => ReferenceEquals(i.behaviour.gameObject, go));
        }

        /// <summary>Copies the hierarchy's objects and components; their fields are filled by Instantiate.</summary>
        internal static GameObject Copy(GameObject original, Transform parent, Dictionary<Object, Object> map)
        {
            var copy = new GameObject(original.name) { tag = original.tag, activeSelf = original.activeSelf };
            copy.components.Clear();
            foreach (Component c in original.components) map[c] = copy.AddComponentOfType(c.GetType());
            map[original] = copy;
            copy.transform = (Transform)map[original.transform];
            copy.transform.parentTransform = parent;
            parent?.children.Add(copy.transform);
            foreach (Transform child in original.transform.children) Copy(child.gameObject, copy.transform, map);
            return copy;
        }

        /// <summary>A reference into the copied hierarchy, also inside an array, points at its copy.</summary>
        internal static object MapReference(object value, Dictionary<Object, Object> map)
        {
            if (value is Object o && map.TryGetValue(o, out Object copy)) return copy;
            if (value is Object[] array)
            {
                array = (Object[])array.Clone();
                for (int i = 0; i < array.Length; i++) array[i] = (Object)MapReference(array[i], map);
                return array;
            }
            return value;
        }
    }
}
