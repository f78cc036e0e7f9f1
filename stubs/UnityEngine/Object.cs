// Stand-in for the Unity engine's object model (UnityEngine.Object, GameObject, Component, Transform,
// MonoBehaviour, ScriptableObject, Resources), written from the mod's callers. It keeps the hierarchy,
// the Unity null rule, Instantiate's deep copy and the MonoBehaviour messages; it renders nothing.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
    [Flags]
    public enum HideFlags { None = 0, HideInHierarchy = 1, HideInInspector = 2, DontSaveInEditor = 4, NotEditable = 8, DontSaveInBuild = 16, DontUnloadUnusedAsset = 32, DontSave = 52, HideAndDontSave = 61 }

    [AttributeUsage(AttributeTargets.Class, AllowMultiple = true)]
    public sealed class RequireComponent : Attribute
    {
        public readonly Type m_Type0;
        public RequireComponent(Type requiredComponent) { m_Type0 = requiredComponent; }
    }

    [AttributeUsage(AttributeTargets.Field)]
    public sealed class SerializeField : Attribute { }

    public class Object
    {
        static int nextId;
        internal static readonly List<Object> Live = new List<Object>();
        int id = ++nextId;
        string objectName = "";
        internal bool destroyed;

        public Object() { Live.Add(this); }

        public virtual string name { get { return objectName; } set { objectName = value ?? ""; } }
        public HideFlags hideFlags { get; set; }
        public override string ToString() { return name + " (" + GetType().Name + ")"; }
        public override int GetHashCode() { return id; }
        public override bool Equals(object other) { return other is Object o ? this == o : other == null && !Alive(this); }

        static bool Alive(Object o) { return (object)o != null && !o.destroyed; }
        public static implicit operator bool(Object o) { return Alive(o); }
        public static bool operator ==(Object a, Object b)
        {
            if (!Alive(a) || !Alive(b)) return !Alive(a) && !Alive(b);
            return ReferenceEquals(a, b);
        }
        public static bool operator !=(Object a, Object b) { return !(a == b); }

        public static void Destroy(Object obj) { Destroy(obj, 0f); }
        public static void Destroy(Object obj, float t) { if (obj) Frame.Schedule(obj, Time.time + t); }
        public static void DestroyImmediate(Object obj) { if (obj) obj.Kill(); }
        /// <summary>
        /// Does nothing in this stub, unlike Unity, which moves the target into a scene that is
        /// kept when other scenes load.
        /// </summary>
        public static void DontDestroyOnLoad(Object target) { }

        internal virtual void Kill() { destroyed = true; Live.Remove(this); }

        public static T Instantiate<T>(T original) where T : Object { return (T)Copy(original, null, null, null); }
        public static T Instantiate<T>(T original, Transform parent) where T : Object { return (T)Copy(original, parent, null, null); }
        public static T Instantiate<T>(T original, Vector3 position, Quaternion rotation) where T : Object { return (T)Copy(original, null, position, rotation); }
        public static T Instantiate<T>(T original, Vector3 position, Quaternion rotation, Transform parent) where T : Object { return (T)Copy(original, parent, position, rotation); }

        static Object Copy(Object original, Transform parent, Vector3? position, Quaternion? rotation)
        {
            if (!original) throw new ArgumentException("The Object you want to instantiate is null.");
            GameObject source = original is Component c ? c.gameObject : original as GameObject;
            if (source == null)
            {
                // ScriptableObjects and other assets: a shallow copy.
                var copy = (Object)original.MemberwiseClone();
                // Unlike Unity, which copies a ScriptableObject's serialized fields by value,
                // arrays, lists and other reference fields here stay shared between the original
                // and the clone.
                copy.destroyed = false;
                copy.id = ++nextId;
                Live.Add(copy);
                copy.name = original.name + "(Clone)";
                return copy;
            }
            var map = new Dictionary<Object, Object>();
            var root = Hierarchy.Clone(source, map);
            root.name = source.name + "(Clone)";
            if (parent) root.transform.SetParent(parent, false);
            if (position != null) { root.transform.position = position.Value; root.transform.rotation = rotation.Value; }
            else if (!parent) { root.transform.localPosition = source.transform.localPosition; root.transform.localRotation = source.transform.localRotation; }
            Hierarchy.CopyFields(map);
            Hierarchy.Awaken(root);
            return original is Component ? map[original] : root;
        }
    }

    public class ScriptableObject : Object
    {
        public static T CreateInstance<T>() where T : ScriptableObject { return (T)CreateInstance(typeof(T)); }
        public static ScriptableObject CreateInstance(Type type)
        {
            var o = (ScriptableObject)Activator.CreateInstance(type, true);
            o.name = "";
            return o;
        }
    }

    public class GameObject : Object
    {
        internal readonly List<Component> components = new List<Component>();
        bool active = true;
        bool prefab;
        public int layer;
        public string tag = "Untagged";

        public GameObject() : this("New Game Object") { }
        public GameObject(string name) { this.name = name; own = (Transform)Attach(new Transform()); }
        public GameObject(string name, params Type[] types) : this(name) { foreach (var t in types) AddComponent(t); }

        readonly Transform own;
        public Transform transform { get { return own; } }
        public GameObject gameObject { get { return this; } }
        public bool activeSelf { get { return active; } }
        public bool activeInHierarchy
        {
            get
            {
                for (var t = transform; t != null; t = t.parent) if (!t.gameObject.active || t.gameObject.prefab) return false;
                return !destroyed;
            }
        }

        /// <summary>Stand-in only: marks a hierarchy as a prefab asset, which keeps its own active flag but never runs.</summary>
        public GameObject MarkAsPrefab() { prefab = true; return this; }

        public void SetActive(bool value)
        {
            if (active == value) return;
            active = value;
            // Only behaviours that were never awoken get Awake and OnEnable here. Unity works
            // differently: an enabled behaviour that is already awake gets another OnEnable when
            // its object is switched back on. Unity also sends OnDisable only to enabled, active
            // behaviours, while this stub sends it to every behaviour below, disabled or not.
            if (value) Hierarchy.Awaken(this);
            else foreach (var b in GetComponentsInChildren<MonoBehaviour>(true)) Hierarchy.Message(b, "OnDisable");
        }

        internal Component Attach(Component c)
        {
            c.owner = this;
            components.Add(c);
            return c;
        }
        public T AddComponent<T>() where T : Component { return (T)AddComponent(typeof(T)); }
        public Component AddComponent(Type type)
        {
            foreach (RequireComponent r in type.GetCustomAttributes(typeof(RequireComponent), true))
                if (!GetComponent(r.m_Type0)) AddComponent(r.m_Type0);
            var c = Attach((Component)Activator.CreateInstance(type, true));
            if (activeInHierarchy) Hierarchy.Wake(c);
            return c;
        }

        public T GetComponent<T>() { return (T)(object)GetComponent(typeof(T)); }
        public Component GetComponent(Type type) { return components.FirstOrDefault(c => c && type.IsInstanceOfType(c)); }
        public T[] GetComponents<T>() { return components.Where(c => c && c is T).Cast<T>().ToArray(); }
        public T GetComponentInChildren<T>() { return GetComponentInChildren<T>(false); }
        public T GetComponentInChildren<T>(bool includeInactive) { return Hierarchy.Below<T>(this, includeInactive).FirstOrDefault(); }
        public T[] GetComponentsInChildren<T>() { return GetComponentsInChildren<T>(false); }
        public T[] GetComponentsInChildren<T>(bool includeInactive) { return Hierarchy.Below<T>(this, includeInactive).ToArray(); }
        public T GetComponentInParent<T>() { return GetComponentInParent<T>(false); }
        public T GetComponentInParent<T>(bool includeInactive)
        {
            for (var t = transform; t != null; t = t.parent)
                if (includeInactive || t.gameObject.activeInHierarchy)
                {
                    var found = t.gameObject.GetComponent<T>();
                    if (found != null && !(found is Object o && !o)) return found;
                }
            return default(T);
        }
        public T[] GetComponentsInParent<T>(bool includeInactive = false)
        {
            var list = new List<T>();
            for (var t = transform; t != null; t = t.parent)
                if (includeInactive || t.gameObject.activeInHierarchy) list.AddRange(t.gameObject.GetComponents<T>());
            return list.ToArray();
        }

        public void SendMessage(string methodName, object value = null)
        {
            // A method name that no behaviour has is ignored silently here, unlike Unity, whose
            // default SendMessage logs an error when there is no receiver.
            foreach (var b in components.OfType<MonoBehaviour>().ToArray()) Hierarchy.Message(b, methodName, value);
        }

        public static GameObject CreatePrimitive(PrimitiveType type)
        {
            var go = new GameObject(type.ToString());
            go.AddComponent<MeshFilter>().sharedMesh = new Mesh { name = type.ToString() };
            go.AddComponent<MeshRenderer>().sharedMaterial = new Material(Shader.Find("Standard"));
            switch (type)
            {
                case PrimitiveType.Sphere: go.AddComponent<SphereCollider>(); break;
                case PrimitiveType.Capsule: go.AddComponent<CapsuleCollider>(); break;
                // Cylinder, Plane and Quad get a BoxCollider in this stub, unlike Unity, which
                // gives a Cylinder a CapsuleCollider and a Plane or Quad a MeshCollider.
                default: go.AddComponent<BoxCollider>(); break;
            }
            return go;
        }

        internal bool dying;
        internal override void Kill()
        {
            if (destroyed || dying) return;
            dying = true;
            var own = transform;
            foreach (var t in own.children.ToArray()) t.gameObject.Kill();
            foreach (var c in components.ToArray()) c.Kill();
            if (own.parent != null) own.parent.children.Remove(own);
            base.Kill();
        }
    }

    public enum PrimitiveType { Sphere, Capsule, Cylinder, Cube, Plane, Quad }

    public class Component : Object
    {
        internal GameObject owner;
        public GameObject gameObject { get { return owner; } }
        public Transform transform { get { return owner.transform; } }
        public override string name { get { return owner != null ? owner.name : base.name; } set { if (owner != null) owner.name = value; else base.name = value; } }
        public string tag { get { return owner.tag; } set { owner.tag = value; } }
        public T GetComponent<T>() { return owner.GetComponent<T>(); }
        public Component GetComponent(Type type) { return owner.GetComponent(type); }
        public T[] GetComponents<T>() { return owner.GetComponents<T>(); }
        public T GetComponentInChildren<T>() { return owner.GetComponentInChildren<T>(); }
        public T GetComponentInChildren<T>(bool includeInactive) { return owner.GetComponentInChildren<T>(includeInactive); }
        public T[] GetComponentsInChildren<T>() { return owner.GetComponentsInChildren<T>(); }
        public T[] GetComponentsInChildren<T>(bool includeInactive) { return owner.GetComponentsInChildren<T>(includeInactive); }
        public T GetComponentInParent<T>() { return owner.GetComponentInParent<T>(); }
        public T GetComponentInParent<T>(bool includeInactive) { return owner.GetComponentInParent<T>(includeInactive); }
        public T[] GetComponentsInParent<T>(bool includeInactive = false) { return owner.GetComponentsInParent<T>(includeInactive); }
        public void SendMessage(string methodName, object value = null) { owner.SendMessage(methodName, value); }

        internal override void Kill()
        {
            if (destroyed) return;
            // Destroying a Transform destroys its GameObject, which then removes the Transform last.
            if (this is Transform && !owner.dying) { owner.Kill(); return; }
            if (this is MonoBehaviour b && b.awoken) Hierarchy.Message(b, "OnDestroy");
            owner.components.Remove(this);
            base.Kill();
        }
    }

    public class Behaviour : Component
    {
        bool isEnabled = true;
        public bool enabled
        {
            get { return isEnabled; }
            set
            {
                if (isEnabled == value) return;
                isEnabled = value;
                if (this is MonoBehaviour b && b.awoken && gameObject.activeInHierarchy) Hierarchy.Message(b, value ? "OnEnable" : "OnDisable");
            }
        }
        public bool isActiveAndEnabled { get { return isEnabled && owner != null && owner.activeInHierarchy; } }
    }

    public class MonoBehaviour : Behaviour
    {
        [NonSerialized] internal bool awoken, started;
        public void Invoke(string methodName, float time) { Frame.Later(Time.time + time, () => { if (this) Hierarchy.Message(this, methodName); }); }
    }

    public sealed class Transform : Component, IEnumerable
    {
        internal Transform parentTransform;
        internal readonly List<Transform> children = new List<Transform>();
        public Vector3 localPosition = Vector3.zero;
        public Quaternion localRotation = Quaternion.identity;
        public Vector3 localScale = Vector3.one;

        public Transform parent { get { return parentTransform; } set { SetParent(value, true); } }
        public Transform root { get { var t = this; while (t.parentTransform != null) t = t.parentTransform; return t; } }
        public int childCount { get { return children.Count; } }
        public Transform GetChild(int index) { return children[index]; }
        public IEnumerator GetEnumerator() { return children.ToList().GetEnumerator(); }
        public Transform Find(string path)
        {
            var t = this;
            foreach (var part in path.Split('/'))
            {
                t = t.children.FirstOrDefault(c => c.name == part);
                if (t == null) return null;
            }
            return t;
        }
        public void SetParent(Transform newParent) { SetParent(newParent, true); }
        public void SetParent(Transform newParent, bool worldPositionStays)
        {
            Vector3 pos = position, scale = lossyScale; Quaternion rot = rotation;
            if (parentTransform != null) parentTransform.children.Remove(this);
            parentTransform = newParent;
            if (newParent != null) newParent.children.Add(this);
            if (worldPositionStays) { position = pos; rotation = rot; SetLossy(scale); }
            if (newParent != null && gameObject.activeInHierarchy) Hierarchy.Awaken(gameObject);
        }
        void SetLossy(Vector3 scale)
        {
            var p = parentTransform != null ? parentTransform.lossyScale : Vector3.one;
            localScale = new Vector3(Div(scale.x, p.x), Div(scale.y, p.y), Div(scale.z, p.z));
        }
        static float Div(float a, float b) { return b == 0f ? a : a / b; }

        public Quaternion rotation
        {
            get { return parentTransform != null ? parentTransform.rotation * localRotation : localRotation; }
            set { localRotation = parentTransform != null ? Quaternion.Inverse(parentTransform.rotation) * value : value; }
        }
        public Vector3 position
        {
            get { return parentTransform != null ? parentTransform.TransformPoint(localPosition) : localPosition; }
            set { localPosition = parentTransform != null ? parentTransform.InverseTransformPoint(value) : value; }
        }
        public Vector3 lossyScale
        {
            get { var p = parentTransform != null ? parentTransform.lossyScale : Vector3.one; return Vector3.Scale(p, localScale); }
        }
        public Vector3 eulerAngles { get { return rotation.eulerAngles; } set { rotation = Quaternion.Euler(value); } }
        public Vector3 forward { get { return rotation * Vector3.forward; } set { rotation = Quaternion.LookRotation(value); } }
        public Vector3 right { get { return rotation * Vector3.right; } }
        public Vector3 up { get { return rotation * Vector3.up; } }
        public Vector3 TransformPoint(Vector3 p) { return position + rotation * Vector3.Scale(lossyScale, p); }
        public Vector3 InverseTransformPoint(Vector3 p)
        {
            var local = Quaternion.Inverse(rotation) * (p - position);
            var s = lossyScale;
            return new Vector3(Div(local.x, s.x), Div(local.y, s.y), Div(local.z, s.z));
        }
        public void SetPositionAndRotation(Vector3 p, Quaternion r) { position = p; rotation = r; }
        public void Rotate(Vector3 eulers) { localRotation = localRotation * Quaternion.Euler(eulers); }
        public void Rotate(float x, float y, float z) { Rotate(new Vector3(x, y, z)); }
        public void LookAt(Vector3 worldPosition) { rotation = Quaternion.LookRotation(worldPosition - position); }
        public void LookAt(Transform target) { LookAt(target.position); }
    }

    public static class Resources
    {
        static readonly Dictionary<string, Object> assets = new Dictionary<string, Object>();
        /// <summary>Stand-in only: the host places an asset where Resources.Load finds it.</summary>
        public static void Register(string path, Object asset) { assets[path] = asset; }
        public static T Load<T>(string path) where T : Object { return assets.TryGetValue(path, out var o) && o is T t && t ? t : null; }
        public static T[] FindObjectsOfTypeAll<T>() where T : Object { return Object.Live.OfType<T>().Where(o => o).ToArray(); }
        public static Object[] FindObjectsOfTypeAll(Type type) { return Object.Live.Where(o => o && type.IsInstanceOfType(o)).ToArray(); }
    }

    /// <summary>The engine's internals for hierarchies: search, cloning and messages.</summary>
    static class Hierarchy
    {
        // Without includeInactive, objects switched off within the searched hierarchy are skipped;
        // the state of the start object's parents does not matter.
        internal static IEnumerable<T> Below<T>(GameObject go, bool includeInactive)
        {
            if (!includeInactive && !go.activeSelf) yield break;
            foreach (var c in go.components.ToArray()) if (c && c is T t) yield return t;
            foreach (var child in go.transform.children.ToArray())
                foreach (var t in Below<T>(child.gameObject, includeInactive)) yield return t;
        }

        internal static GameObject Clone(GameObject source, Dictionary<Object, Object> map)
        {
            var copy = new GameObject(source.name);
            if (!source.activeSelf) copy.SetActive(false);
            copy.layer = source.layer; copy.tag = source.tag; copy.hideFlags = source.hideFlags;
            map[source] = copy;
            var st = source.transform; var ct = copy.transform;
            map[st] = ct;
            ct.localPosition = st.localPosition; ct.localRotation = st.localRotation; ct.localScale = st.localScale;
            foreach (var c in source.components.Skip(1).ToArray())
            {
                if (!c) continue;
                map[c] = copy.Attach((Component)Activator.CreateInstance(c.GetType(), true));
            }
            foreach (var child in st.children.ToArray())
            {
                var cc = Clone(child.gameObject, map);
                cc.transform.parentTransform = ct; ct.children.Add(cc.transform);
            }
            return copy;
        }

        internal static void CopyFields(Dictionary<Object, Object> map)
        {
            foreach (var pair in map.ToArray())
            {
                if (!(pair.Key is Component) || pair.Key is Transform) continue;
                // Unlike Unity, which on Instantiate copies only public or [SerializeField]
                // fields, this copies every instance field that is not [NonSerialized], readonly
                // or of a delegate type, private ones included. Through CopyValue it also
                // deep-copies plain classes of the game's assembly that lack [Serializable], which
                // Unity would not serialize.
                for (var type = pair.Key.GetType(); type != typeof(Component) && type != null; type = type.BaseType)
                    foreach (var f in type.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
                        if (!f.IsNotSerialized && !typeof(Delegate).IsAssignableFrom(f.FieldType) && !f.IsInitOnly)
                            f.SetValue(pair.Value, CopyValue(f.GetValue(pair.Key), map));
            }
        }

        internal static object CopyValue(object value, Dictionary<Object, Object> map)
        {
            if (value == null) return null;
            if (value is Object o) return map.TryGetValue(o, out var mapped) ? mapped : o;
            var type = value.GetType();
            if (type.IsPrimitive || type.IsEnum || value is string) return value;
            if (value is Array array)
            {
                var copy = Array.CreateInstance(type.GetElementType(), array.Length);
                for (int i = 0; i < array.Length; i++) copy.SetValue(CopyValue(array.GetValue(i), map), i);
                return copy;
            }
            if (type.IsGenericType && type.GetGenericTypeDefinition() == typeof(List<>))
            {
                var list = (IList)Activator.CreateInstance(type);
                foreach (var item in (IList)value) list.Add(CopyValue(item, map));
                return list;
            }
            if (type.IsValueType || value is Delegate || !IsEngineOrGame(type)) return value;
            var clone = type.GetConstructor(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, null, Type.EmptyTypes, null) != null
                ? Activator.CreateInstance(type, true) : System.Runtime.CompilerServices.RuntimeHelpers.GetUninitializedObject(type);
            for (var t = type; t != null && t != typeof(object); t = t.BaseType)
                foreach (var f in t.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
                    if (!f.IsNotSerialized && !typeof(Delegate).IsAssignableFrom(f.FieldType))
                        f.SetValue(clone, CopyValue(f.GetValue(value), map));
            return clone;
        }
        // Plain serializable classes of the engine and the game are copied by value, as the engine serializes them.
        static bool IsEngineOrGame(Type type) { return type.IsSerializable || type.Assembly == typeof(Object).Assembly || type.Assembly.GetName().Name == "Game"; }

        internal static void Awaken(GameObject root)
        {
            if (!root.activeInHierarchy) return;
            foreach (var b in Below<MonoBehaviour>(root, false).ToArray()) Wake(b);
        }
        internal static void Wake(Component c)
        {
            if (!(c is MonoBehaviour b) || b.awoken) return;
            b.awoken = true;
            Message(b, "Awake");
            if (b && b.enabled) Message(b, "OnEnable");
        }

        internal static void Message(MonoBehaviour target, string name, object argument = null)
        {
            for (var type = target.GetType(); type != null && type != typeof(MonoBehaviour); type = type.BaseType)
            {
                var methods = type.GetMethods(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly).Where(m => m.Name == name).ToArray();
                var method = methods.FirstOrDefault(m => m.GetParameters().Length == (argument == null ? 0 : 1)) ?? methods.FirstOrDefault(m => m.GetParameters().Length <= 1);
                if (method == null) continue;
                var args = method.GetParameters().Length == 0 ? new object[0] : new[] { argument };
                try
                {
                    var result = method.Invoke(target, args);
                    if (result is IEnumerator routine) Frame.Run(target, routine);
                }
                catch (TargetInvocationException e) { Debug.LogException(e.InnerException); }
                return;
            }
        }
    }
}
