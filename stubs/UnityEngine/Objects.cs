/*
 * Stand-in for the engine's scene objects (UnityEngine): Object, GameObject, Component,
 * MonoBehaviour, Transform and RectTransform, with the members that the game's scripts call and
 * the few that the example and the tests use to build a scene. Engine.cs runs their frames.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using Rotation = System.Numerics.Quaternion;

namespace UnityEngine
{
    public class Object
    {
        // Copies a GameObject with its children and components; an inactive original gives an
        // inactive copy, an active one wakes at once.
        public static T Instantiate<T>(T original) where T : Object
        {
            // Only a GameObject can be copied here, and passing a component fails, where Unity
            // copies the component's object and returns the copied component.
            var copy = Copy(original as GameObject, null);
            if (copy.activeInHierarchy)
                Engine.Activate(copy, true);
            return copy as T;
        }

        static GameObject Copy(GameObject original, Transform parent)
        {
            var copy = new GameObject(original.name, original.transform is RectTransform) { tag = original.tag };
            copy.activeSelf = original.activeSelf;
            var from = original.transform;
            copy.transform.SetParent(parent, false);
            copy.transform.localPosition = from.localPosition;
            copy.transform.localRotation = from.localRotation;
            copy.transform.localScale = from.localScale;
            foreach (var component in original.components)
                if (component != from)
                    copy.Add(component.CopyFor(copy));
            foreach (var child in from.children)
                Copy(child.gameObject, copy.transform);
            return copy;
        }

        // Every active object of a type in the loaded scene, for the host and the tests.
        public static T[] FindObjectsOfType<T>() where T : Component => Engine.Find<T>();
    }

    public class GameObject : Object
    {
        public string name;
        /// <summary>
        /// Any string can be set as a tag here, where Unity throws for a tag not defined in its tag
        /// manager.
        /// </summary>
        public string tag = "Untagged";
        public Transform transform { get; private set; }
        public bool activeSelf { get; internal set; } = true;
        internal readonly List<Component> components = new List<Component>();

        // A UI object holds a RectTransform in place of its Transform.
        public GameObject(string name, bool rect = false)
        {
            this.name = name;
            transform = rect ? new RectTransform() : new Transform();
            transform.gameObject = this;
            components.Add(transform);
        }

        public bool activeInHierarchy => activeSelf && (transform.parent == null || transform.parent.gameObject.activeInHierarchy);

        public void SetActive(bool value)
        {
            if (activeSelf == value)
                return;
            bool was = activeInHierarchy;
            activeSelf = value;
            if (was != activeInHierarchy)
                Engine.Activate(this, value);
        }

        public bool CompareTag(string tag) => this.tag == tag;

        public T GetComponent<T>() where T : Component
        {
            foreach (var component in components)
                if (component is T found)
                    return found;
            return null;
        }

        public T AddComponent<T>() where T : Component, new()
        {
            var component = new T { gameObject = this };
            Add(component);
            if (component is MonoBehaviour behaviour && activeInHierarchy)
                Engine.Wake(behaviour);
            return component;
        }

        internal void Add(Component component)
        {
            components.Add(component);
            Engine.Register(component);
        }
    }

    public class Component : Object
    {
        public GameObject gameObject { get; internal set; }
        public Transform transform => gameObject.transform;
        public T GetComponent<T>() where T : Component => gameObject.GetComponent<T>();

        internal virtual Component CopyFor(GameObject owner)
        {
            var copy = (Component)MemberwiseClone();
            copy.gameObject = owner;
            return copy;
        }
    }

    /// <summary>
    /// There is no enabled switch here, so a behaviour gets messages whenever its object is active,
    /// unlike Unity's MonoBehaviour, which has enabled.
    /// </summary>
    public class MonoBehaviour : Component
    {
        internal bool awake;
        internal bool started;

        public void Invoke(string methodName, float time) => Engine.Invoke(this, methodName, time);

        public void CancelInvoke() => Engine.CancelInvoke(this);

        public Coroutine StartCoroutine(IEnumerator routine) => Engine.StartCoroutine(this, routine);

        internal override Component CopyFor(GameObject owner)
        {
            var copy = (MonoBehaviour)base.CopyFor(owner);
            copy.awake = copy.started = false;
            return copy;
        }
    }

    public class Coroutine
    {
        internal MonoBehaviour owner;
        internal IEnumerator routine;
        internal double resumeAt;
    }

    public class WaitForSeconds
    {
        internal readonly float seconds;

        public WaitForSeconds(float seconds)
        {
            this.seconds = seconds;
        }
    }

    [AttributeUsage(AttributeTargets.Field)]
    public class HideInInspector : Attribute
    {
    }

    public class Transform : Component
    {
        public Vector3 localPosition;
        public Vector3 localScale = new Vector3(1, 1, 1);
        internal Rotation localRotation = Rotation.Identity;
        internal readonly List<Transform> children = new List<Transform>();
        public Transform parent { get; private set; }

        public Transform GetChild(int index) => children[index];

        // Keeps the local values, or the world ones when worldPositionStays is set.
        public void SetParent(Transform parent, bool worldPositionStays)
        {
            var position = this.position;
            var rotation = this.rotation;
            this.parent?.children.Remove(this);
            this.parent = parent;
            parent?.children.Add(this);
            if (worldPositionStays)
            {
                this.position = position;
                this.rotation = rotation;
            }
        }

        internal Rotation rotation
        {
            get => parent == null ? localRotation : parent.rotation * localRotation;
            set => localRotation = parent == null ? value : Rotation.Inverse(parent.rotation) * value;
        }

        public Vector3 position
        {
            get => parent == null ? localPosition : parent.position + Turn(parent.rotation, localPosition);
            set => localPosition = parent == null ? value : Turn(Rotation.Inverse(parent.rotation), value - parent.position);
        }

        // The product of the scales down from the root, as the colliders see it.
        internal Vector3 lossyScale
        {
            get
            {
                var scale = parent == null ? new Vector3(1, 1, 1) : parent.lossyScale;
                return new Vector3(scale.x * localScale.x, scale.y * localScale.y, scale.z * localScale.z);
            }
        }

        // Degrees, applied z, then x, then y, and read back between 0 and 360.
        public Vector3 eulerAngles
        {
            get
            {
                var right = Turn(rotation, new Vector3(1, 0, 0));
                var up = Turn(rotation, new Vector3(0, 1, 0));
                var forward = Turn(rotation, new Vector3(0, 0, 1));
                float x = MathF.Asin(Math.Clamp(-forward.y, -1, 1)), y, z;
                if (MathF.Abs(forward.y) < 0.99999f)
                {
                    y = MathF.Atan2(forward.x, forward.z);
                    z = MathF.Atan2(right.y, up.y);
                }
                else
                {
                    y = MathF.Atan2(-right.z, right.x);
                    z = 0;
                }
                return new Vector3(Degrees(x), Degrees(y), Degrees(z));
            }
            set => rotation = Euler(value.x, value.y, value.z);
        }

        // Moves along the object's own axes.
        public void Translate(Vector3 translation) => position += Turn(rotation, translation);

        public void Translate(float x, float y, float z) => Translate(new Vector3(x, y, z));

        // Turns about the object's own axes.
        public void Rotate(float xAngle, float yAngle, float zAngle) => localRotation *= Euler(xAngle, yAngle, zAngle);

        public void RotateAround(Vector3 point, Vector3 axis, float angle)
        {
            var turn = Rotation.CreateFromAxisAngle(System.Numerics.Vector3.Normalize(axis), angle * MathF.PI / 180);
            position = point + Turn(turn, position - point);
            rotation = turn * rotation;
        }

        // Points the forward axis at the target, with the world's up as up.
        public void LookAt(Vector3 worldPosition)
        {
            var forward = (System.Numerics.Vector3)(worldPosition - position);
            if (forward.LengthSquared() == 0)
                return;
            forward = System.Numerics.Vector3.Normalize(forward);
            var right = System.Numerics.Vector3.Cross(System.Numerics.Vector3.UnitY, forward);
            right = right.LengthSquared() < 1e-10f ? System.Numerics.Vector3.UnitX : System.Numerics.Vector3.Normalize(right);
            var up = System.Numerics.Vector3.Cross(forward, right);
            rotation = Rotation.CreateFromRotationMatrix(new System.Numerics.Matrix4x4(
                right.X, right.Y, right.Z, 0, up.X, up.Y, up.Z, 0, forward.X, forward.Y, forward.Z, 0, 0, 0, 0, 1));
        }

        internal static Vector3 Turn(Rotation rotation, Vector3 v) => System.Numerics.Vector3.Transform(v, rotation);

        static Rotation Euler(float x, float y, float z) =>
            Rotation.CreateFromYawPitchRoll(y * MathF.PI / 180, x * MathF.PI / 180, z * MathF.PI / 180);

        // Adding 0 turns -0 into 0.
        static float Degrees(float radians)
        {
            float degrees = radians * 180 / MathF.PI % 360;
            return degrees < 0 ? degrees + 360 : degrees + 0f;
        }
    }

    /// <summary>
    /// This stub holds no anchors, pivot or size, unlike Unity's RectTransform, and it is placed as
    /// a plain Transform.
    /// </summary>
    public class RectTransform : Transform
    {
    }
}
