/*
 * Stand-in for the engine's player loop (UnityEngine): not the engine, only what lets the game's
 * scripts run. The host calls Clear for an empty world and Frame for each frame of 0.02 seconds.
 * A behaviour gets Awake, then OnEnable, when it first becomes active, OnEnable and OnDisable on
 * each later change, and Start before its first Update. A frame runs FixedUpdate, physics, Update,
 * due Invokes and coroutines, then LateUpdate. Physics moves each Rigidbody by its velocity and
 * tests the colliders of bodies against all others as boxes in world axes.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
    public static class Engine
    {
        static readonly List<Component> components = new List<Component>();
        static readonly List<(MonoBehaviour owner, string method, double due)> invokes = new List<(MonoBehaviour, string, double)>();
        static readonly List<Coroutine> coroutines = new List<Coroutine>();
        static HashSet<(Collider, Collider)> touching = new HashSet<(Collider, Collider)>();
        static int frames;
        static double time => frames * (double)Time.deltaTime;

        // An empty world, as when a scene is loaded again.
        public static void Clear()
        {
            components.Clear();
            invokes.Clear();
            coroutines.Clear();
            touching.Clear();
            frames = 0;
            Input.Clear();
        }

        public static void Frame()
        {
            frames++;
            Input.NextFrame();
            foreach (var behaviour in Find<MonoBehaviour>())
                if (!behaviour.started)
                {
                    behaviour.started = true;
                    Send(behaviour, "Start");
                }
            // Each frame runs exactly one FixedUpdate and one physics step, where Unity may run
            // none or several per rendered frame.
            Send("FixedUpdate");
            Physics();
            Send("Update");
            foreach (var call in invokes.Where(call => call.due <= time + 1e-6).ToList())
                if (invokes.Remove(call))
                    Send(call.owner, call.method);
            foreach (var coroutine in coroutines.Where(c => c.resumeAt <= time + 1e-6).ToList())
                if (coroutines.Contains(coroutine))
                    Step(coroutine);
            Send("LateUpdate");
        }

        internal static void Register(Component component) => components.Add(component);

        internal static T[] Find<T>() where T : Component =>
            components.OfType<T>().Where(c => c.gameObject.activeInHierarchy).ToArray();

        // The object and its active children become active (Awake the first time, OnEnable) or
        // inactive (OnDisable, and their coroutines stop).
        internal static void Activate(GameObject gameObject, bool active)
        {
            foreach (var behaviour in gameObject.components.OfType<MonoBehaviour>().ToList())
                if (active)
                    Wake(behaviour);
                else
                {
                    coroutines.RemoveAll(c => c.owner == behaviour);
                    Send(behaviour, "OnDisable");
                }
            foreach (var child in gameObject.transform.children.ToList())
                if (child.gameObject.activeSelf)
                    Activate(child.gameObject, active);
        }

        internal static void Wake(MonoBehaviour behaviour)
        {
            if (!behaviour.awake)
            {
                behaviour.awake = true;
                Send(behaviour, "Awake");
            }
            Send(behaviour, "OnEnable");
        }

        internal static void Invoke(MonoBehaviour owner, string method, float delay) => invokes.Add((owner, method, time + delay));

        internal static void CancelInvoke(MonoBehaviour owner) => invokes.RemoveAll(call => call.owner == owner);

        internal static Coroutine StartCoroutine(MonoBehaviour owner, IEnumerator routine)
        {
            var coroutine = new Coroutine { owner = owner, routine = routine };
            coroutines.Add(coroutine);
            Step(coroutine);
            return coroutine;
        }

        static void Step(Coroutine coroutine)
        {
            if (!coroutine.routine.MoveNext())
                coroutines.Remove(coroutine);
            else
                coroutine.resumeAt = time + ((coroutine.routine.Current as WaitForSeconds)?.seconds ?? Time.deltaTime);
        }

        static void Send(string message)
        {
            foreach (var behaviour in Find<MonoBehaviour>())
                if (behaviour.started && behaviour.gameObject.activeInHierarchy)
                    Send(behaviour, message);
        }

        static readonly Dictionary<(Type, string), MethodInfo> methods = new Dictionary<(Type, string), MethodInfo>();

        static void Send(MonoBehaviour behaviour, string message, params object[] args)
        {
            var key = (behaviour.GetType(), message);
            if (!methods.TryGetValue(key, out var method))
                methods[key] = method = key.Item1.GetMethod(message, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
            // An exception from a script leaves Frame here and skips the rest of the frame, where
            // Unity logs it and goes on with the other scripts.
            method?.Invoke(behaviour, BindingFlags.DoNotWrapExceptions, null, method.GetParameters().Length == 0 ? null : args, null);
        }

        static void Physics()
        {
            float dt = Time.deltaTime;
            foreach (var body in components.OfType<Rigidbody>().Where(b => b.gameObject.activeInHierarchy))
            {
                if (body.useGravity)
                    body.velocity += new Vector3(0, -9.81f, 0) * dt;
                body.transform.position += body.velocity * dt;
                var spin = (System.Numerics.Vector3)body.angularVelocity;
                // Spin keeps its speed from frame to frame, with none of the angular drag Unity's
                // Rigidbody applies by default.
                if (spin.LengthSquared() > 0)
                    body.transform.rotation = System.Numerics.Quaternion.CreateFromAxisAngle(
                        System.Numerics.Vector3.Normalize(spin), spin.Length() * dt) * body.transform.rotation;
            }

            var boxes = components.OfType<BoxCollider>().Where(c => c.enabled && c.gameObject.activeInHierarchy)
                .Select(c => (collider: c, body: c.attachedRigidbody, box: Box(c))).ToList();
            var now = new HashSet<(Collider, Collider)>();
            var entered = new List<(Collider, Collider)>();
            for (int i = 0; i < boxes.Count; i++)
            {
                if (boxes[i].body == null)
                    continue;
                for (int j = 0; j < boxes.Count; j++)
                {
                    var other = boxes[j];
                    if (other.body == boxes[i].body || other.body != null && j < i || !Overlap(boxes[i].box, other.box))
                        continue;
                    var pair = ((Collider)boxes[i].collider, (Collider)other.collider);
                    now.Add(pair);
                    if (!touching.Contains(pair))
                        entered.Add(pair);
                }
            }
            // Only entering contacts raise messages here; Unity also sends Stay and Exit messages.
            touching = now;

            // Touching bodies are not pushed apart, so a solid contact only raises
            // OnCollisionEnter and both keep moving, unlike Unity, which resolves the contact.
            foreach (var (a, b) in entered)
            {
                if (!a.enabled || !b.enabled || !a.gameObject.activeInHierarchy || !b.gameObject.activeInHierarchy)
                    continue;
                bool trigger = a.isTrigger || b.isTrigger;
                Contact(a, b, trigger);
                Contact(b, a, trigger);
            }
        }

        // OnTriggerEnter or OnCollisionEnter to the scripts on the collider's object and on its
        // Rigidbody's object.
        static void Contact(Collider self, Collider other, bool trigger)
        {
            var targets = self.gameObject.components.OfType<MonoBehaviour>().ToList();
            var body = self.attachedRigidbody;
            if (body != null && body.gameObject != self.gameObject)
                targets.AddRange(body.gameObject.components.OfType<MonoBehaviour>());
            foreach (var target in targets)
                if (trigger)
                    Send(target, "OnTriggerEnter", other);
                else
                    Send(target, "OnCollisionEnter", new Collision(other));
        }

        // Centre and half extents in world axes of the box turned with its object.
        static (System.Numerics.Vector3 center, System.Numerics.Vector3 extents) Box(BoxCollider collider)
        {
            var t = collider.transform;
            var scale = (System.Numerics.Vector3)t.lossyScale;
            var rotation = System.Numerics.Matrix4x4.CreateFromQuaternion(t.rotation);
            var half = System.Numerics.Vector3.Abs((System.Numerics.Vector3)collider.size * scale) / 2;
            var center = (System.Numerics.Vector3)t.position + System.Numerics.Vector3.Transform((System.Numerics.Vector3)collider.center * scale, rotation);
            // Boxes are compared by their bounds in world axes, so a turned box can report a touch
            // its true shape would not, where Unity tests the exact box.
            var extents = new System.Numerics.Vector3(
                Math.Abs(rotation.M11) * half.X + Math.Abs(rotation.M21) * half.Y + Math.Abs(rotation.M31) * half.Z,
                Math.Abs(rotation.M12) * half.X + Math.Abs(rotation.M22) * half.Y + Math.Abs(rotation.M32) * half.Z,
                Math.Abs(rotation.M13) * half.X + Math.Abs(rotation.M23) * half.Y + Math.Abs(rotation.M33) * half.Z);
            return (center, extents);
        }

        static bool Overlap((System.Numerics.Vector3 center, System.Numerics.Vector3 extents) a, (System.Numerics.Vector3 center, System.Numerics.Vector3 extents) b)
        {
            var gap = System.Numerics.Vector3.Abs(a.center - b.center) - a.extents - b.extents;
            return gap.X < 0 && gap.Y < 0 && gap.Z < 0;
        }
    }
}
