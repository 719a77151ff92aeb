// Stand-in for the Unity engine: objects, the GameObject/Transform tree and components.
using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine.SceneManagement;

namespace UnityEngine
{
    public class Object
    {
        public string name { get; set; } = string.Empty;
        internal bool destroyed;

        public static bool operator ==(Object a, Object b)
        {
            bool an = a is null || a.destroyed, bn = b is null || b.destroyed;
            return an || bn ? an && bn : ReferenceEquals(a, b);
        }
        public static bool operator !=(Object a, Object b) => !(a == b);
        /// <summary>
        /// Equals compares references only, so a destroyed object does not count as Equals to null
        /// here, unlike Unity, whose Equals gives the same answer as ==.
        /// </summary>
        public override bool Equals(object o) => ReferenceEquals(this, o);
        public override int GetHashCode() => base.GetHashCode();
        public override string ToString() => name;

        protected virtual Object CloneObject() => (Object)MemberwiseClone();

        public static T Instantiate<T>(T original) where T : Object => (T)Instantiate((Object)original);
        public static T Instantiate<T>(T original, Transform parent) where T : Object => Instantiate(original, parent, false);
        public static T Instantiate<T>(T original, Transform parent, bool worldPositionStays) where T : Object
        {
            T copy = Instantiate(original);
            GameObject go = (copy as GameObject) ?? (copy as Component)?.gameObject;
            go?.transform.SetParent(parent, worldPositionStays);
            return copy;
        }
        public static Object Instantiate(Object original)
        {
            if (original is GameObject go) return go.Clone();
            if (original is Component c) return c.gameObject.Clone().GetComponentAt(c.gameObject.IndexOf(c));
            Object copy = original.CloneObject();
            copy.name = original.name + "(Clone)";
            return copy;
        }

        public static void Destroy(Object obj, float t = 0f)
        {
            if (obj is null) return;
            if (t > 0f) EngineLoop.After(t, () => Destroy(obj));
            else EngineLoop.DestroyAtEndOfFrame(obj);
        }

        public static T FindObjectOfType<T>() where T : Object => EngineLoop.AllObjects().SelectMany(g => g.components)
            .OfType<T>().FirstOrDefault(c => !(c is Component k) || k.gameObject.activeInHierarchy);
    }

    /// <summary>
    /// Only Cube is defined here, while Unity's PrimitiveType also has Sphere, Capsule, Cylinder,
    /// Plane and Quad.
    /// </summary>
    public enum PrimitiveType { Cube }

    public class GameObject : Object
    {
        internal readonly List<Component> components = new List<Component>();
        internal SceneData sceneData;
        private bool active = true;

        public GameObject(string name, params Type[] types)
        {
            this.name = name;
            // Every object here starts with a RectTransform as component 0, whereas Unity gives an
            // ordinary object a plain Transform, so a check of the form transform is RectTransform
            // is true for every object here.
            components.Add(new RectTransform { gameObject = this });
            sceneData = EngineLoop.SceneForNewObject().data;
            sceneData.roots.Add(this);
            foreach (Type type in types) AddComponent(type);
        }

        private GameObject(bool bare) { }

        public Transform transform => (Transform)components[0];
        public GameObject gameObject => this;
        public int layer { get; set; }
        public string tag { get; set; } = "Untagged";
        public bool activeSelf => active;
        public bool activeInHierarchy => !destroyed && active && (transform.parent == null
            ? sceneData != null && sceneData.isLoaded : transform.parent.gameObject.activeInHierarchy);

        public void SetActive(bool value)
        {
            if (active == value) return;
            bool was = activeInHierarchy;
            active = value;
            EngineLoop.ActivationChanged(this, was);
        }

        public T AddComponent<T>() where T : Component => (T)AddComponent(typeof(T));
        public Component AddComponent(Type type)
        {
            foreach (RequireComponent r in type.GetCustomAttributes(typeof(RequireComponent), true))
                if (GetComponent(r.m_Type0) == null) AddComponent(r.m_Type0);
            if (type == typeof(Transform) || type == typeof(RectTransform)) return transform;
            Component c = (Component)Activator.CreateInstance(type, true);
            c.gameObject = this;
            components.Add(c);
            if (c is MonoBehaviour mb) EngineLoop.Added(mb);
            return c;
        }

        public T GetComponent<T>() => (T)(object)GetComponent(typeof(T));
        public Component GetComponent(Type type) => components.FirstOrDefault(c => !c.destroyed && type.IsInstanceOfType(c));
        public Component GetComponent(string typeName) => components.FirstOrDefault(c => !c.destroyed && c.GetType().Name == typeName);
        public T[] GetComponents<T>() => components.Where(c => !c.destroyed).OfType<T>().ToArray();
        public T GetComponentInChildren<T>(bool includeInactive = false) => GetComponentsInChildren<T>(includeInactive).FirstOrDefault();
        public T[] GetComponentsInChildren<T>(bool includeInactive = false) =>
            SelfAndDescendants().Where(g => includeInactive || g.activeInHierarchy).SelectMany(g => g.GetComponents<T>()).ToArray();
        /// <summary>
        /// Each ancestor is searched whether it is active or not, unlike Unity, whose parameterless
        /// GetComponentInParent only looks on active objects.
        /// </summary>
        public T GetComponentInParent<T>()
        {
            for (Transform t = transform; t != null; t = t.parent)
            {
                T c = t.gameObject.GetComponent<T>();
                if (c != null) return c;
            }
            return default;
        }

        internal IEnumerable<GameObject> SelfAndDescendants()
        {
            yield return this;
            foreach (Transform child in transform.children.ToList())
                foreach (GameObject g in child.gameObject.SelfAndDescendants()) yield return g;
        }

        internal int IndexOf(Component c) => components.IndexOf(c);
        internal Component GetComponentAt(int i) => components[i];

        // Sends a message to every script on this object that has a method of that name (as the engine does).
        public void SendMessage(string methodName, object value = null)
        {
            foreach (MonoBehaviour mb in components.OfType<MonoBehaviour>().ToList())
                EngineLoop.Invoke(mb, methodName, value);
        }

        /// <summary>
        /// The leading slash is trimmed away, so "/A" finds any active A, unlike Unity, where a
        /// leading slash limits the search to root objects.
        /// </summary>
        public static GameObject Find(string name)
        {
            string[] path = name.Trim('/').Split('/');
            foreach (GameObject g in EngineLoop.AllObjects())
            {
                if (g.name != path[path.Length - 1] || !g.activeInHierarchy) continue;
                Transform t = g.transform;
                bool match = true;
                for (int i = path.Length - 2; i >= 0 && match; i--)
                {
                    t = t.parent;
                    match = t != null && t.name == path[i];
                }
                if (match) return g;
            }
            return null;
        }
        /// <summary>
        /// A tag that no object carries just gives null here, while Unity throws when the tag is
        /// not defined in its tag list.
        /// </summary>
        public static GameObject FindWithTag(string tag) => EngineLoop.AllObjects().FirstOrDefault(g => g.tag == tag && g.activeInHierarchy);

        public static GameObject CreatePrimitive(PrimitiveType type)
        {
            // Unity's cube also gets a MeshFilter, but here only a MeshRenderer and a BoxCollider
            // are added.
            GameObject g = new GameObject(type.ToString());
            g.AddComponent<MeshRenderer>();
            g.AddComponent<BoxCollider>();
            return g;
        }

        // Deep copy: the object, its components (fields copied) and its children, in order.
        internal GameObject Clone()
        {
            var map = new Dictionary<object, object>();
            GameObject copy = CloneTree(map);
            copy.sceneData.roots.Add(copy);
            foreach (GameObject g in copy.SelfAndDescendants())
                foreach (Component c in g.components) c.RemapReferences(map);
            copy.name = name + "(Clone)";
            foreach (GameObject g in copy.SelfAndDescendants())
                foreach (MonoBehaviour mb in g.components.OfType<MonoBehaviour>()) EngineLoop.Added(mb);
            return copy;
        }

        private GameObject CloneTree(Dictionary<object, object> map)
        {
            GameObject copy = new GameObject(true) { name = name, layer = layer, tag = tag, active = active };
            copy.sceneData = EngineLoop.SceneForNewObject().data;
            map[this] = copy;
            foreach (Component c in components)
            {
                Component cc = c.CloneComponent();
                cc.gameObject = copy;
                copy.components.Add(cc);
                map[c] = cc;
            }
            Transform t = copy.transform;
            t.children.Clear();
            t.parentRef = null;
            foreach (Transform child in transform.children)
            {
                GameObject cg = child.gameObject.CloneTree(map);
                cg.transform.parentRef = t;
                t.children.Add(cg.transform);
            }
            return copy;
        }
    }

    public class Component : Object
    {
        public GameObject gameObject { get; internal set; }
        public Transform transform => gameObject.transform;
        public new string name { get => gameObject.name; set => gameObject.name = value; }
        public bool CompareTag(string t) => gameObject.tag == t;
        public T GetComponent<T>() => gameObject.GetComponent<T>();
        public T GetComponentInChildren<T>(bool includeInactive = false) => gameObject.GetComponentInChildren<T>(includeInactive);
        public T GetComponentInParent<T>() => gameObject.GetComponentInParent<T>();

        /// <summary>
        /// MemberwiseClone copies every field, including private and non-serialized ones, whereas
        /// Unity's Instantiate copies only serialized fields and leaves the rest at their initial
        /// values.
        /// </summary>
        internal virtual Component CloneComponent() => (Component)MemberwiseClone();

        // After a deep copy, fields that point into the copied tree point at the copies.
        internal virtual void RemapReferences(Dictionary<object, object> map)
        {
            for (Type t = GetType(); t != null && t != typeof(Component); t = t.BaseType)
                foreach (var f in t.GetFields(System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.Public
                    | System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.DeclaredOnly))
                {
                    object v = f.GetValue(this);
                    if (v != null && !f.FieldType.IsValueType && map.TryGetValue(v, out object nv)) f.SetValue(this, nv);
                }
        }
    }

    public class Behaviour : Component
    {
        private bool isEnabled = true;
        public bool enabled
        {
            get => isEnabled;
            set
            {
                if (isEnabled == value) return;
                isEnabled = value;
                if (this is MonoBehaviour mb) EngineLoop.EnabledChanged(mb);
            }
        }
        public bool isActiveAndEnabled => enabled && gameObject.activeInHierarchy;
    }

    public enum Space { Self }

    public class Transform : Component, System.Collections.IEnumerable
    {
        internal Transform parentRef;
        internal List<Transform> children = new List<Transform>();
        public Vector3 localPosition { get; set; }
        public Quaternion localRotation { get; set; } = Quaternion.identity;
        public Vector3 localScale { get; set; } = Vector3.one;

        public Transform parent { get => parentRef; set => SetParent(value, true); }
        public int childCount => children.Count;
        public Transform GetChild(int index) => children[index];
        public System.Collections.IEnumerator GetEnumerator() => children.ToList().GetEnumerator();

        public Transform Find(string path)
        {
            Transform t = this;
            foreach (string part in path.Split('/'))
            {
                t = t.children.FirstOrDefault(c => c.name == part);
                if (t == null) return null;
            }
            return t;
        }

        public void SetParent(Transform newParent, bool worldPositionStays)
        {
            Vector3 pos = position, scale = lossyScale;
            Quaternion rot = rotation;
            bool was = gameObject.activeInHierarchy;
            if (parentRef == null) gameObject.sceneData?.roots.Remove(gameObject);
            else parentRef.children.Remove(this);
            parentRef = newParent;
            if (newParent == null) gameObject.sceneData?.roots.Add(gameObject);
            else
            {
                newParent.children.Add(this);
                foreach (GameObject g in gameObject.SelfAndDescendants()) g.sceneData = newParent.gameObject.sceneData;
            }
            if (worldPositionStays)
            {
                position = pos;
                rotation = rot;
                Vector3 ps = parentRef == null ? Vector3.one : parentRef.lossyScale;
                localScale = new Vector3(scale.x / ps.x, scale.y / ps.y, scale.z / ps.z);
            }
            EngineLoop.ActivationChanged(gameObject, was);
        }

        public Vector3 lossyScale => parentRef == null ? localScale : Vector3.Scale(parentRef.lossyScale, localScale);

        public Vector3 position
        {
            get => parentRef == null ? localPosition : parentRef.TransformPoint(localPosition);
            set => localPosition = parentRef == null ? value : parentRef.InverseTransformPoint(value);
        }
        public Quaternion rotation
        {
            get => parentRef == null ? localRotation : parentRef.rotation * localRotation;
            set => localRotation = parentRef == null ? value : Quaternion.Inverse(parentRef.rotation) * value;
        }
        public Vector3 eulerAngles { get => rotation.eulerAngles; set => rotation = Quaternion.Euler(value); }
        public Vector3 up { get => rotation * Vector3.up; set => rotation = Quaternion.FromToRotation(Vector3.up, value); }
        public Vector3 right => rotation * Vector3.right;
        public Vector3 forward { get => rotation * Vector3.forward; set => rotation = Quaternion.FromToRotation(Vector3.forward, value); }

        public Vector3 TransformPoint(Vector3 p) => position + rotation * Vector3.Scale(lossyScale, p);
        public Vector3 InverseTransformPoint(Vector3 p)
        {
            Vector3 s = lossyScale, l = Quaternion.Inverse(rotation) * (p - position);
            return new Vector3(l.x / s.x, l.y / s.y, l.z / s.z);
        }
        public Vector3 TransformDirection(Vector3 d) => rotation * d;
        public Vector3 TransformDirection(float x, float y, float z) => TransformDirection(new Vector3(x, y, z));
        public void Rotate(Vector3 euler, Space space = Space.Self) => rotation = rotation * Quaternion.Euler(euler);
        public void RotateAround(Vector3 point, Vector3 axis, float angle)
        {
            Quaternion q = Quaternion.AngleAxis(angle, axis);
            position = point + q * (position - point);
            rotation = q * rotation;
        }

        internal override Component CloneComponent()
        {
            Transform t = (Transform)base.CloneComponent();
            t.children = new List<Transform>();
            return t;
        }
    }

    public class RectTransform : Transform
    {
        /// <summary>
        /// These values are stored apart from localPosition and do not move the object, unlike
        /// Unity, where anchoredPosition, sizeDelta, anchors and pivot together place the
        /// rectangle.
        /// </summary>
        public Vector2 anchoredPosition { get; set; }
        public Vector2 sizeDelta { get; set; }
        public Vector2 anchorMin { get; set; } = new Vector2(0.5f, 0.5f);
        public Vector2 anchorMax { get; set; } = new Vector2(0.5f, 0.5f);
        public Vector2 pivot { get; set; } = new Vector2(0.5f, 0.5f);
    }

    [AttributeUsage(AttributeTargets.Class, AllowMultiple = true)]
    public sealed class RequireComponent : Attribute
    {
        public Type m_Type0;
        public RequireComponent(Type requiredComponent) { m_Type0 = requiredComponent; }
    }
}
