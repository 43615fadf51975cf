// Stand-in for the Unity engine: a plain model of objects, components and transforms, written from
// what the game's scripts call. Not Unity's code; Engine.cs runs its frames.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
    public class Object
    {
        internal bool destroyed;
        private string objectName;

        public string name
        {
            get { return this is Component c ? c.gameObject.name : objectName; }
            set { if (this is Component c) c.gameObject.name = value; else objectName = value; }
        }

        // A destroyed object equals null and tests false, as in Unity.
        private static bool IsNull(Object o) { return ReferenceEquals(o, null) || o.destroyed; }
        public static bool operator ==(Object a, Object b) { return IsNull(a) || IsNull(b) ? IsNull(a) && IsNull(b) : ReferenceEquals(a, b); }
        public static bool operator !=(Object a, Object b) { return !(a == b); }
        public static implicit operator bool(Object o) { return !IsNull(o); }
        public override bool Equals(object other) { return other is Object o ? this == o : other == null && IsNull(this); }
        public override int GetHashCode() { return base.GetHashCode(); }

        public static void Destroy(Object obj) { Engine.Destroy(obj); }
        public static void DontDestroyOnLoad(Object target)
        {
            Transform t = target is Component c ? c.transform : ((GameObject)target).transform;
            while (t.parent != null) t = t.parent;
            t.gameObject.persistent = true;
        }

        public static T Instantiate<T>(T original) where T : Object { return Instantiate(original, null, false); }

        public static T Instantiate<T>(T original, Transform parent, bool worldPositionStays) where T : Object
        {
            // Unity also accepts a component, cloning its whole object and returning the copy's
            // matching component; this stub throws for anything that is not a GameObject.
            if (!(original is GameObject source)) throw new ArgumentException("The Object you want to instantiate is null.");
            var map = new Dictionary<Object, Object>();
            GameObject clone = Clone(source, map);
            clone.name = source.name + "(Clone)";
            if (parent != null) clone.transform.SetParent(parent, worldPositionStays);
            foreach (KeyValuePair<Object, Object> pair in map)
                if (pair.Value is Component c && !(c is Transform)) Remap(c, map);
            foreach (KeyValuePair<Object, Object> pair in map)
                if (pair.Value is Component c) Engine.Awake(c);
            return (T)(Object)clone;
        }

        private static GameObject Clone(GameObject source, Dictionary<Object, Object> map)
        {
            var go = new GameObject(source.name, source.transform is RectTransform ? new[] { typeof(RectTransform) } : new Type[0]);
            go.tag = source.tag;
            go.active = source.active;
            go.transform.localPosition = source.transform.localPosition;
            go.transform.localScale = source.transform.localScale;
            if (source.transform is RectTransform rect) ((RectTransform)go.transform).sizeDelta = rect.sizeDelta;
            map[source] = go;
            map[source.transform] = go.transform;
            foreach (Component original in source.components)
            {
                if (original is Transform) continue;
                var copy = (Component)Activator.CreateInstance(original.GetType(), true);
                // Unity's Instantiate copies only serialized fields (public or marked for
                // serialization) and gives the others their defaults; this stub copies every field
                // the component type declares, private ones too, and a reference such as a list
                // ends up shared by original and copy.
                foreach (FieldInfo f in OwnFields(original.GetType()))
                    f.SetValue(copy, f.GetValue(original));
                if (original is Behaviour b) ((Behaviour)copy).enabled = b.enabled;
                copy.CopiedFrom(original);
                copy.go = go;
                go.components.Add(copy);
                map[original] = copy;
            }
            foreach (Transform child in source.transform.children.ToArray())
                Clone(child.gameObject, map).transform.SetParent(go.transform, false);
            return go;
        }

        // References to parts of the cloned hierarchy point at their copies.
        private static void Remap(Component c, Dictionary<Object, Object> map)
        {
            foreach (FieldInfo f in OwnFields(c.GetType()))
                if (f.GetValue(c) is Object o && map.TryGetValue(o, out Object copy)) f.SetValue(c, copy);
        }

        // The fields a component type declares itself, below the engine's own base classes.
        private static IEnumerable<FieldInfo> OwnFields(Type type)
        {
            for (Type t = type; t != typeof(MonoBehaviour) && t != typeof(Behaviour) && t != typeof(Component); t = t.BaseType)
                foreach (FieldInfo f in t.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
                    yield return f;
        }

        public static T FindObjectOfType<T>() where T : Object
        {
            foreach (GameObject go in Engine.objects.ToArray())
                if (go.activeInHierarchy && go.GetComponent<T>() is T found) return found;
            return null;
        }

        public static T[] FindObjectsOfType<T>(bool includeInactive) where T : Object
        {
            return Engine.objects.Where(go => go.inScene && (includeInactive || go.activeInHierarchy)).SelectMany(go => go.GetComponents<T>()).ToArray();
        }
    }

    public sealed class GameObject : Object
    {
        internal readonly List<Component> components = new List<Component>();
        internal bool active = true;
        internal bool inScene = true;
        internal bool persistent;

        /// <summary>
        /// Any string is accepted here; Unity throws when a tag that is not defined in the project
        /// is set or searched for.
        /// </summary>
        public string tag { get; set; } = "Untagged";
        public Transform transform { get; }
        public GameObject gameObject { get { return this; } }

        public GameObject(string name) : this(name, new Type[0]) { }

        public GameObject(string name, params Type[] components)
        {
            this.name = name;
            transform = Array.IndexOf(components, typeof(RectTransform)) >= 0 ? new RectTransform() : new Transform();
            transform.go = this;
            this.components.Add(transform);
            Engine.objects.Add(this);
            foreach (Type t in components)
                if (t != typeof(RectTransform)) AddComponent(t);
        }

        public bool activeSelf { get { return active; } }
        public bool activeInHierarchy { get { return !destroyed && active && inScene && (transform.parent == null || transform.parent.gameObject.activeInHierarchy); } }
        /// <summary>
        /// In Unity, activating or deactivating calls OnEnable or OnDisable and, on first
        /// activation, Awake; this stub only sets the flag.
        /// </summary>
        public void SetActive(bool value) { active = value; }

        public T AddComponent<T>() where T : Component { return (T)AddComponent(typeof(T)); }

        public Component AddComponent(Type type)
        {
            var c = (Component)Activator.CreateInstance(type, true);
            c.go = this;
            components.Add(c);
            Engine.Awake(c);
            return c;
        }

        public T GetComponent<T>()
        {
            foreach (Component c in components)
                if (!c.destroyed && c is T found) return found;
            return default(T);
        }

        public T[] GetComponents<T>()
        {
            return components.Where(c => !c.destroyed).OfType<T>().ToArray();
        }

        // Calls the named method, with one argument, on each of this object's behaviours that has it.
        public void SendMessage(string methodName, object value)
        {
            // Unity also calls a matching method that takes no parameters and logs an error when
            // no component has one; this stub only calls one-parameter methods and stays silent
            // when none is found.
            if (!activeInHierarchy) return;
            foreach (Component c in components.ToArray())
                if (c is MonoBehaviour m && !m.destroyed) Engine.Call(m, methodName, new[] { value });
        }

        public static GameObject Find(string name)
        {
            foreach (GameObject go in Engine.objects.ToArray())
                if (go.activeInHierarchy && go.name == name) return go;
            return null;
        }

        public static GameObject FindGameObjectWithTag(string tag)
        {
            GameObject[] all = FindGameObjectsWithTag(tag);
            return all.Length > 0 ? all[0] : null;
        }

        public static GameObject[] FindGameObjectsWithTag(string tag)
        {
            return Engine.objects.FindAll(go => go.activeInHierarchy && go.tag == tag).ToArray();
        }
    }

    public class Component : Object
    {
        internal GameObject go;
        public GameObject gameObject { get { return go; } }
        public Transform transform { get { return go.transform; } }
        public string tag { get { return go.tag; } set { go.tag = value; } }
        public T GetComponent<T>() { return go.GetComponent<T>(); }
        internal virtual void CopiedFrom(Component original) { }
    }

    public class Behaviour : Component
    {
        public bool enabled { get; set; } = true;
    }

    public class MonoBehaviour : Behaviour
    {
        internal bool started;
        internal readonly List<Engine.Routine> routines = new List<Engine.Routine>();
        internal readonly List<Engine.Invocation> invocations = new List<Engine.Invocation>();

        public Coroutine StartCoroutine(IEnumerator routine)
        {
            var r = new Engine.Routine { body = routine };
            if (Engine.Advance(r)) routines.Add(r);
            return new Coroutine();
        }

        public void InvokeRepeating(string methodName, float time, float repeatRate)
        {
            invocations.Add(new Engine.Invocation { method = methodName, next = Engine.now + time, rate = repeatRate });
        }

        public static void print(object message) { Debug.Log(message); }
    }

    public class Coroutine { }

    public class Transform : Component
    {
        internal readonly List<Transform> children = new List<Transform>();
        private Transform parentTransform;

        public Vector3 localPosition { get; set; }
        public Vector3 localScale { get; set; } = new Vector3(1, 1, 1);
        public Transform parent { get { return parentTransform; } }

        public Vector3 position
        {
            // Unity applies each parent's rotation and scale; this stub only adds the parents'
            // positions, so with a parent at (2,0,0) and a localPosition of (1,0,0) the position
            // is (3,0,0) whatever the parent's scale.
            get { return parentTransform == null ? localPosition : parentTransform.position + localPosition; }
            set { localPosition = parentTransform == null ? value : value - parentTransform.position; }
        }

        public void SetParent(Transform newParent) { SetParent(newParent, true); }

        public void SetParent(Transform newParent, bool worldPositionStays)
        {
            Vector3 world = position;
            if (parentTransform != null) parentTransform.children.Remove(this);
            parentTransform = newParent;
            if (newParent != null)
            {
                newParent.children.Add(this);
                SetInScene(gameObject, newParent.gameObject.inScene);
            }
            if (worldPositionStays) position = world;
        }

        internal static void SetInScene(GameObject go, bool inScene)
        {
            go.inScene = inScene;
            foreach (Transform child in go.transform.children) SetInScene(child.gameObject, inScene);
        }

        /// <summary>
        /// Unity's Transform.Find also takes a path such as "a/b"; this stub compares the whole
        /// name with direct children only.
        /// </summary>
        public Transform Find(string name) { return children.Find(c => !c.destroyed && c.gameObject.name == name); }

        public bool IsChildOf(Transform ancestor)
        {
            for (Transform t = this; t != null; t = t.parentTransform)
                if (t == ancestor) return true;
            return false;
        }

        public void Translate(Vector3 translation) { position += translation; }
        public void Translate(float x, float y, float z) { Translate(new Vector3(x, y, z)); }
    }

    public class RectTransform : Transform
    {
        public Vector2 sizeDelta { get; set; }
        public Vector2 anchoredPosition
        {
            // In Unity the anchored position is measured from the anchors and pivot; this stub
            // treats it as the x and y of localPosition.
            get { return localPosition; }
            set { localPosition = new Vector3(value.x, value.y, localPosition.z); }
        }
    }
}
