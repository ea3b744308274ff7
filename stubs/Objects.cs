// Stand-in for the Unity engine (not Unity): objects, the hierarchy and components, written from the
// game's calls. No rendering, layout or physics; messages and frames are run by Host.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
    [Serializable]
    public class Object
    {
        [NonSerialized] string objName = "";
        [NonSerialized] internal bool destroyed;

        public virtual string name { get { return objName; } set { objName = value; } }

        static bool IsNull(Object o) { return ReferenceEquals(o, null) || o.destroyed; }
        public static bool operator ==(Object a, Object b)
        {
            if (IsNull(a) || IsNull(b)) return IsNull(a) && IsNull(b);
            return ReferenceEquals(a, b);
        }
        public static bool operator !=(Object a, Object b) { return !(a == b); }
        public static implicit operator bool(Object o) { return !IsNull(o); }
        public override bool Equals(object other) { return other == null ? IsNull(this) : ReferenceEquals(this, other); }
        public override int GetHashCode() { return System.Runtime.CompilerServices.RuntimeHelpers.GetHashCode(this); }
        public override string ToString() { return name + " (" + GetType().Name + ")"; }

        public static T Instantiate<T>(T original) where T : Object { return (T)Clone(original, null, false); }
        public static T Instantiate<T>(T original, Transform parent) where T : Object { return (T)Clone(original, parent, false); }
        /// <summary>
        /// The worldPositionStays flag is ignored: the copy keeps the original's local position
        /// under the new parent, as Unity does only when the flag is false.
        /// </summary>
        public static T Instantiate<T>(T original, Transform parent, bool worldPositionStays) where T : Object { return (T)Clone(original, parent, worldPositionStays); }
        /// <summary>
        /// The rotation argument is ignored here; Unity also sets the clone's rotation.
        /// </summary>
        public static T Instantiate<T>(T original, Vector3 position, Quaternion rotation, Transform parent) where T : Object
        {
            T clone = (T)Clone(original, parent, false);
            GameObject go = clone as GameObject ?? (clone as Component)?.gameObject;
            if (go != null) go.transform.position = position;
            return clone;
        }

        static Object Clone(Object original, Transform parent, bool worldPositionStays)
        {
            if (IsNull(original)) throw new ArgumentException("The Object you want to instantiate is null.");
            if (original is GameObject go) return go.CloneInto(parent);
            if (original is Component c)
            {
                GameObject copy = c.gameObject.CloneInto(parent);
                return copy.components[c.gameObject.components.IndexOf(c)];
            }
            Object o = (Object)original.MemberwiseClone();
            o.name = original.name + "(Clone)";
            return o;
        }

        public static void Destroy(Object obj) { Destroy(obj, 0f); }
        public static void Destroy(Object obj, float t)
        {
            if (IsNull(obj)) return;
            Host.ScheduleDestroy(obj, t);
        }
        public static void DontDestroyOnLoad(Object target)
        {
            GameObject go = target as GameObject ?? (target as Component)?.gameObject;
            if (go != null) go.transform.root.gameObject.keepOnLoad = true;
        }

        internal virtual void DestroyNow() { destroyed = true; }
    }

    public class ScriptableObject : Object
    {
        public static T CreateInstance<T>() where T : ScriptableObject, new() { return new T(); }
    }

    public class GameObject : Object
    {
        internal readonly List<Component> components = new List<Component>();
        internal bool keepOnLoad, asset;
        bool active = true;
        public string tag = "Untagged";
        public int layer;

        public GameObject() : this("New Game Object") { }
        public GameObject(string name)
        {
            this.name = name;
            // Every object gets a RectTransform, not a plain Transform as in Unity.
            AddComponentInternal(typeof(RectTransform), false);
            Host.roots.Add(this);
        }
        public GameObject(string name, params Type[] types) : this(name)
        {
            foreach (Type t in types) AddComponent(t);
        }

        public Transform transform { get { return (Transform)components[0]; } }
        public GameObject gameObject { get { return this; } }
        public bool activeSelf { get { return active; } }
        public bool activeInHierarchy
        {
            get { return !destroyed && active && !asset && (transform.parent == null || transform.parent.gameObject.activeInHierarchy); }
        }

        public void SetActive(bool value)
        {
            if (active == value) return;
            bool was = activeInHierarchy;
            active = value;
            if (!was && activeInHierarchy) Host.Activated(this);
            else if (was && !activeInHierarchy) Host.Deactivated(this);
        }

        public T AddComponent<T>() where T : Component { return (T)AddComponent(typeof(T)); }
        public Component AddComponent(Type type) { return AddComponentInternal(type, true); }

        Component AddComponentInternal(Type type, bool awake)
        {
            if (typeof(Transform).IsAssignableFrom(type) && components.Count > 0) return transform;
            Component c = (Component)Activator.CreateInstance(type, true);
            c.go = this;
            components.Add(c);
            if (awake && activeInHierarchy) Host.Awaken(c);
            return c;
        }

        public T GetComponent<T>() { return (T)(object)GetComponent(typeof(T)); }
        public Component GetComponent(Type type)
        {
            foreach (Component c in components) if (!c.destroyed && type.IsInstanceOfType(c)) return c;
            return null;
        }
        public T[] GetComponents<T>() { return components.Where(c => !c.destroyed).OfType<T>().ToArray(); }
        public T GetComponentInChildren<T>() { return (T)(object)GetComponentInChildren(typeof(T)); }
        /// <summary>
        /// Inactive children are always searched here, whatever includeInactive says; Unity's
        /// GetComponentInChildren without the flag finds components on active objects only.
        /// </summary>
        public T GetComponentInChildren<T>(bool includeInactive) { return GetComponentInChildren<T>(); }
        public Component GetComponentInChildren(Type type)
        {
            Component own = GetComponent(type);
            if (own != null) return own;
            foreach (Transform child in transform.children)
            {
                Component found = child.gameObject.GetComponentInChildren(type);
                if (found != null) return found;
            }
            return null;
        }
        /// <summary>
        /// Components on inactive children are included here; Unity's GetComponentsInChildren
        /// without includeInactive leaves them out.
        /// </summary>
        public T[] GetComponentsInChildren<T>()
        {
            List<T> list = new List<T>(GetComponents<T>());
            foreach (Transform child in transform.children) list.AddRange(child.gameObject.GetComponentsInChildren<T>());
            return list.ToArray();
        }
        public bool CompareTag(string t) { return tag == t; }

        public static GameObject Find(string name)
        {
            if (name.Contains("/"))
            {
                string[] parts = name.TrimStart('/').Split('/');
                foreach (GameObject root in Host.LiveRoots())
                {
                    if (root.name != parts[0] || !root.activeInHierarchy) continue;
                    Transform t = root.transform.Find(string.Join("/", parts.Skip(1)));
                    if (parts.Length == 1) return root;
                    if (t != null && t.gameObject.activeInHierarchy) return t.gameObject;
                }
                return null;
            }
            return Host.AllObjects().FirstOrDefault(g => g.name == name && g.activeInHierarchy);
        }
        public static GameObject[] FindGameObjectsWithTag(string tag)
        {
            return Host.AllObjects().Where(g => g.tag == tag && g.activeInHierarchy).ToArray();
        }

        internal GameObject CloneInto(Transform parent)
        {
            Dictionary<Object, Object> map = new Dictionary<Object, Object>();
            GameObject copy = CopyTree(parent, map);
            copy.name = name + "(Clone)";
            foreach (Object o in map.Values)
                if (o is Component c) Remap(c, map);
            if (copy.activeInHierarchy) Host.Activated(copy);
            return copy;
        }

        GameObject CopyTree(Transform parent, Dictionary<Object, Object> map)
        {
            GameObject copy = new GameObject(name);
            map[this] = copy;
            copy.active = active;
            copy.tag = tag;
            copy.layer = layer;
            copy.components.Clear();
            foreach (Component c in components)
            {
                if (c.destroyed) continue;
                Component cc = c.CloneFor(copy);
                map[c] = cc;
                copy.components.Add(cc);
            }
            copy.transform.children.Clear();
            copy.transform.parentT = parent;
            if (parent != null)
            {
                parent.children.Add(copy.transform);
                Host.roots.Remove(copy);
            }
            foreach (Transform child in transform.children.ToList())
                child.gameObject.CopyTree(copy.transform, map);
            return copy;
        }

        // References inside the copied hierarchy point at the copies, as in the engine.
        static void Remap(Component c, Dictionary<Object, Object> map)
        {
            for (Type t = c.GetType(); t != null && t != typeof(Component); t = t.BaseType)
                foreach (FieldInfo f in t.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
                {
                    object v = f.GetValue(c);
                    if (v is Object o && !ReferenceEquals(o, null) && map.TryGetValue(o, out Object mapped)) f.SetValue(c, mapped);
                    else if (v is Array arr && typeof(Object).IsAssignableFrom(arr.GetType().GetElementType()) && !f.IsInitOnly)
                    {
                        Array fresh = (Array)arr.Clone();
                        for (int i = 0; i < fresh.Length; i++)
                            if (fresh.GetValue(i) is Object e && map.TryGetValue(e, out Object m)) fresh.SetValue(m, i);
                        f.SetValue(c, fresh);
                    }
                }
        }

        internal override void DestroyNow()
        {
            if (destroyed) return;
            foreach (Transform child in transform.children.ToList()) child.gameObject.DestroyNow();
            foreach (Component c in components.ToList()) c.DestroyNow();
            if (transform.parentT != null) transform.parentT.children.Remove(transform);
            Host.roots.Remove(this);
            base.DestroyNow();
        }
    }

    public class Component : Object
    {
        [NonSerialized] internal GameObject go;
        public GameObject gameObject { get { return go; } }
        public Transform transform { get { return go.transform; } }
        public override string name { get { return go == null ? base.name : go.name; } set { if (go == null) base.name = value; else go.name = value; } }
        public string tag { get { return go.tag; } set { go.tag = value; } }

        public T GetComponent<T>() { return go.GetComponent<T>(); }
        public Component GetComponent(Type type) { return go.GetComponent(type); }
        public T[] GetComponents<T>() { return go.GetComponents<T>(); }
        public T GetComponentInChildren<T>() { return go.GetComponentInChildren<T>(); }
        public T GetComponentInChildren<T>(bool includeInactive) { return go.GetComponentInChildren<T>(); }
        public T[] GetComponentsInChildren<T>() { return go.GetComponentsInChildren<T>(); }
        public bool CompareTag(string t) { return go.tag == t; }

        internal virtual Component CloneFor(GameObject owner)
        {
            // MemberwiseClone copies every field, including private and NonSerialized ones, and
            // the copy shares reference-type values such as lists; Unity's Instantiate copies only
            // serialized fields.
            Component c = (Component)MemberwiseClone();
            c.go = owner;
            return c;
        }

        internal override void DestroyNow()
        {
            if (destroyed) return;
            // OnDestroy is sent here even to a component that was never awoken; Unity sends it
            // only to objects that have been active.
            if (this is MonoBehaviour mb) { Host.Send(mb, "OnDestroy"); mb.StopAllCoroutines(); }
            base.DestroyNow();
            if (go != null && !(this is Transform)) go.components.Remove(this);
        }
    }

    public class Behaviour : Component
    {
        bool isEnabled = true;
        public bool enabled { get { return isEnabled; } set { isEnabled = value; } }
        public bool isActiveAndEnabled { get { return isEnabled && gameObject.activeInHierarchy; } }
    }

    public class MonoBehaviour : Behaviour
    {
        internal bool awoken, started;
        internal List<Host.Invocation> invokes = new List<Host.Invocation>();
        internal List<Host.Routine> routines = new List<Host.Routine>();

        internal override Component CloneFor(GameObject owner)
        {
            MonoBehaviour c = (MonoBehaviour)base.CloneFor(owner);
            c.invokes = new List<Host.Invocation>();
            c.routines = new List<Host.Routine>();
            c.awoken = false;
            c.started = false;
            return c;
        }

        public void Invoke(string methodName, float time) { invokes.Add(new Host.Invocation(methodName, Time.time + time, -1)); }
        public void InvokeRepeating(string methodName, float time, float repeatRate) { invokes.Add(new Host.Invocation(methodName, Time.time + time, repeatRate)); }
        public void CancelInvoke() { invokes.Clear(); }
        public void CancelInvoke(string methodName) { invokes.RemoveAll(i => i.method == methodName); }
        public bool IsInvoking(string methodName) { return invokes.Any(i => i.method == methodName); }

        public Coroutine StartCoroutine(IEnumerator routine) { return Host.StartRoutine(this, routine, null); }
        public Coroutine StartCoroutine(string methodName)
        {
            return Host.StartRoutine(this, (IEnumerator)Host.Find(GetType(), methodName).Invoke(this, null), methodName);
        }
        public void StopCoroutine(string methodName) { routines.RemoveAll(r => r.name == methodName); }
        public void StopCoroutine(IEnumerator routine) { routines.RemoveAll(r => r.body == routine); }
        public void StopCoroutine(Coroutine routine) { routines.RemoveAll(r => r == routine.routine); }
        public void StopAllCoroutines() { routines.Clear(); }
        public static void print(object message) { Debug.Log(message); }
    }

    public class Coroutine : YieldInstruction
    {
        internal Host.Routine routine;
    }

    public class YieldInstruction { }

    public class WaitForSeconds : YieldInstruction
    {
        internal float seconds;
        public WaitForSeconds(float seconds) { this.seconds = seconds; }
    }

    public class Transform : Component, IEnumerable
    {
        internal Transform parentT;
        internal List<Transform> children = new List<Transform>();
        public Vector3 localPosition;
        public Vector3 localScale = Vector3.one;
        public Quaternion localRotation = Quaternion.identity;
        public Vector3 localEulerAngles;

        internal override Component CloneFor(GameObject owner)
        {
            Transform t = (Transform)base.CloneFor(owner);
            t.children = new List<Transform>();
            return t;
        }

        public Transform parent { get { return parentT; } set { SetParent(value); } }
        public Transform root { get { return parentT == null ? this : parentT.root; } }
        public int childCount { get { return children.Count; } }

        public Vector3 position
        {
            // The world position is only the sum of the local positions up the chain; Unity also
            // applies the parents' rotation and scale.
            get { return parentT == null ? localPosition : parentT.position + localPosition; }
            set { localPosition = parentT == null ? value : value - parentT.position; }
        }
        /// <summary>
        /// eulerAngles and rotation here are just the local values, and they are kept apart:
        /// setting one does not change the other, unlike Unity, where both describe one world
        /// rotation.
        /// </summary>
        public Vector3 eulerAngles { get { return localEulerAngles; } set { localEulerAngles = value; } }
        public Quaternion rotation { get { return localRotation; } set { localRotation = value; } }

        public void SetParent(Transform p) { SetParent(p, true); }
        public void SetParent(Transform p, bool worldPositionStays)
        {
            bool was = gameObject.activeInHierarchy;
            Vector3 world = position;
            if (parentT != null) parentT.children.Remove(this);
            else Host.roots.Remove(gameObject);
            parentT = p;
            if (p != null) p.children.Add(this);
            else Host.roots.Add(gameObject);
            if (worldPositionStays) position = world;
            bool now = gameObject.activeInHierarchy;
            if (!was && now) Host.Activated(gameObject);
            else if (was && !now) Host.Deactivated(gameObject);
        }

        public Transform GetChild(int index)
        {
            if (index < 0 || index >= children.Count) throw new UnityException("Transform child out of bounds");
            return children[index];
        }
        public int GetSiblingIndex() { return parentT == null ? 0 : parentT.children.IndexOf(this); }
        public void SetSiblingIndex(int index)
        {
            if (parentT == null) return;
            parentT.children.Remove(this);
            parentT.children.Insert(Math.Max(0, Math.Min(index, parentT.children.Count)), this);
        }
        public void SetAsFirstSibling() { SetSiblingIndex(0); }
        public void SetAsLastSibling() { SetSiblingIndex(int.MaxValue); }
        public Transform Find(string n)
        {
            string[] parts = n.Split('/');
            Transform t = this;
            foreach (string p in parts)
            {
                t = t.children.FirstOrDefault(c => c.gameObject.name == p);
                if (t == null) return null;
            }
            return t;
        }
        public void Translate(Vector3 translation) { localPosition += translation; }
        public void Translate(float x, float y, float z) { localPosition += new Vector3(x, y, z); }
        public void Rotate(Vector3 eulers) { localEulerAngles += eulers; }
        public void Rotate(float x, float y, float z) { localEulerAngles += new Vector3(x, y, z); }
        public IEnumerator GetEnumerator() { return children.ToList().GetEnumerator(); }
    }

    public class RectTransform : Transform
    {
        /// <summary>With the anchors at the pivot, as here, the same point as localPosition.</summary>
        public Vector2 anchoredPosition
        {
            get { return new Vector2(localPosition.x, localPosition.y); }
            set { localPosition = new Vector3(value.x, value.y, localPosition.z); }
        }
        public Vector2 sizeDelta = new Vector2(100, 100);
        /// <summary>
        /// These are plain fields, not tied to sizeDelta or the anchors as in Unity.
        /// </summary>
        public Vector2 offsetMin, offsetMax;
        public Vector2 anchorMin, anchorMax, pivot = new Vector2(0.5f, 0.5f);
        /// <summary>
        /// The rect always starts at (0, 0); Unity places it around the pivot, so its x is minus
        /// pivot.x times the width.
        /// </summary>
        public Rect rect { get { return new Rect(0, 0, sizeDelta.x, sizeDelta.y); } }
    }

    public class UnityException : Exception
    {
        public UnityException(string message) : base(message) { }
    }
}
