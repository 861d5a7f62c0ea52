// Stand-in for the Unity engine (not Unity): objects, game objects, components and the transform
// hierarchy, with only the members that the game's scripts call and those the host needs.
using System;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
    public class Object
    {
        internal bool destroyed;
        public virtual string name { get; set; }

        // A destroyed object compares equal to null, as in Unity.
        public static bool operator ==(Object a, Object b)
        {
            bool aNull = a is null || a.destroyed, bNull = b is null || b.destroyed;
            return aNull || bNull ? aNull && bNull : ReferenceEquals(a, b);
        }
        public static bool operator !=(Object a, Object b) => !(a == b);
        public override bool Equals(object other) => ReferenceEquals(this, other);
        public override int GetHashCode() => base.GetHashCode();

        public static void Destroy(Object obj, float t = 0) => Engine.Destroy(obj, t);
        public static void DontDestroyOnLoad(Object target) => Engine.Keep(target);
        public static GameObject Instantiate(GameObject original) => Engine.Clone(original);
        public static GameObject Instantiate(GameObject original, Vector3 position, Quaternion rotation)
        {
            GameObject clone = Engine.Clone(original, false);
            clone.transform.position = position;
            clone.transform.rotation = rotation;
            Engine.Sync(clone);
            return clone;
        }
        public static T FindObjectOfType<T>() where T : Object =>
            Engine.Live().Where(g => g.activeInHierarchy).SelectMany(g => g.components).OfType<T>().FirstOrDefault();
    }

    public sealed class GameObject : Object
    {
        internal readonly List<Component> components = new List<Component>();
        internal bool activeSelfValue = true, kept, asset;
        public string tag { get; set; } = "Untagged";
        public Transform transform { get; }

        public GameObject(string name = "GameObject")
        {
            this.name = name;
            transform = AddComponent<Transform>();
            Engine.objects.Add(this);
        }

        public GameObject gameObject => this;
        public bool activeSelf => activeSelfValue;
        public bool active => activeSelfValue;
        public bool activeInHierarchy =>
            !destroyed && activeSelfValue && (transform.parent is null || transform.parent.gameObject.activeInHierarchy);

        public void SetActive(bool value)
        {
            activeSelfValue = value;
            Engine.Sync(this);
        }

        public T GetComponent<T>() where T : class => components.OfType<T>().FirstOrDefault();

        public T AddComponent<T>() where T : Component, new()
        {
            T component = new T();
            component.gameObject = this;
            components.Add(component);
            return component;
        }

        public static GameObject FindGameObjectWithTag(string tag) =>
            Engine.Live().FirstOrDefault(g => g.tag == tag && g.activeInHierarchy);
    }

    public class Component : Object
    {
        public GameObject gameObject { get; internal set; }
        public Transform transform => gameObject.transform;
        public override string name { get => gameObject.name; set => gameObject.name = value; }
        public T GetComponent<T>() where T : class => gameObject.GetComponent<T>();
        internal virtual Component Copy() => (Component)MemberwiseClone();
    }

    public class Behaviour : Component
    {
        internal bool enabledValue = true;
        public bool enabled
        {
            get => enabledValue;
            set { enabledValue = value; Engine.Sync(gameObject); }
        }
    }

    public class MonoBehaviour : Behaviour
    {
        internal bool awoken, live, started;

        public static void print(object message) => Console.WriteLine(message);

        // Finds the method by name on this behaviour, private ones and a base class's too.
        public void StartCoroutine(string methodName)
        {
            if (gameObject.activeInHierarchy)
                Engine.StartRoutine(this, (System.Collections.IEnumerator)Engine.Call(this, methodName));
        }
    }

    /// <summary>A 2D transform: position, a turn about z and a scale, each relative to the parent.</summary>
    public sealed class Transform : Component
    {
        internal readonly List<Transform> children = new List<Transform>();
        Transform parentValue;
        float angle;
        public Vector3 localPosition;
        public Vector3 localScale = new Vector3(1, 1, 1);

        public Transform parent
        {
            get => parentValue;
            set
            {
                Vector3 world = position;
                float turn = WorldAngle;
                parentValue?.children.Remove(this);
                parentValue = value;
                value?.children.Add(this);
                position = world;
                angle = turn - (value is null ? 0 : value.WorldAngle);
                Engine.Sync(gameObject);
            }
        }

        public Transform GetChild(int index) => children[index];

        internal void CopyPlacement(Transform source, Transform newParent)
        {
            localPosition = source.localPosition;
            localScale = source.localScale;
            angle = source.angle;
            parentValue = newParent;
            newParent?.children.Add(this);
        }

        float WorldAngle => angle + (parentValue is null ? 0 : parentValue.WorldAngle);

        Vector3 ToParent(Vector3 p) => localPosition + Turn(new Vector3(p.x * localScale.x, p.y * localScale.y, p.z * localScale.z), angle);

        Vector3 FromParent(Vector3 p)
        {
            Vector3 q = Turn(p - localPosition, -angle);
            return new Vector3(Divide(q.x, localScale.x), Divide(q.y, localScale.y), Divide(q.z, localScale.z));
        }

        static float Divide(float v, float d) => d == 0 ? 0 : v / d;

        static Vector3 Turn(Vector3 v, float degrees)
        {
            double r = degrees * Math.PI / 180;
            float c = (float)Math.Cos(r), s = (float)Math.Sin(r);
            return new Vector3(v.x * c - v.y * s, v.x * s + v.y * c, v.z);
        }

        public Vector3 position
        {
            get => parentValue is null ? localPosition : parentValue.PointToWorld(localPosition);
            set => localPosition = parentValue is null ? value : parentValue.PointFromWorld(value);
        }

        Vector3 PointToWorld(Vector3 p) => parentValue is null ? ToParent(p) : parentValue.PointToWorld(ToParent(p));
        Vector3 PointFromWorld(Vector3 p) => FromParent(parentValue is null ? p : parentValue.PointFromWorld(p));

        public Quaternion rotation
        {
            get => Quaternion.Euler(0, 0, WorldAngle);
            set => angle = value.AngleZ - (parentValue is null ? 0 : parentValue.WorldAngle);
        }

        public Vector3 eulerAngles => new Vector3(0, 0, WorldAngle);
        public void Translate(Vector3 translation) => position += Turn(translation, WorldAngle);
        public void Rotate(Vector3 eulers) => angle += eulers.z;
        public void Rotate(Vector3 axis, float degrees) => angle += axis.z * degrees;
    }
}
