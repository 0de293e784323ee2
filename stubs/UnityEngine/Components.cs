/*
 * Stand-in for the engine's sound, animation and physics components (UnityEngine): AudioSource,
 * AudioListener, Animator, Rigidbody, Collider, BoxCollider and Collision. Sounds print their
 * name, an Animator only keeps its parameters, and Engine.cs moves bodies and finds contacts.
 */
using System;
using System.Collections.Generic;

namespace UnityEngine
{
    public class AudioSource : Component
    {
        public float pitch = 1;
        public bool isPlaying { get; private set; }

        public void Play()
        {
            isPlaying = true;
            Console.WriteLine("[sound] " + gameObject.name + (AudioListener.pause ? " (muted)" : ""));
        }
    }

    public static class AudioListener
    {
        public static bool pause;
    }

    // Keeps the parameters that the scripts set; a trigger stays set, as nothing here consumes it.
    public class Animator : Component
    {
        readonly Dictionary<string, bool> parameters = new Dictionary<string, bool>();

        public void SetBool(string name, bool value) => parameters[name] = value;
        public void SetTrigger(string name) => parameters[name] = true;
        public bool GetBool(string name) => parameters.TryGetValue(name, out var value) && value;
    }

    public class Rigidbody : Component
    {
        public Vector3 velocity;
        public Vector3 angularVelocity;
        public bool useGravity = true;

        // Torque on a body of unit mass and inertia, over one frame.
        public void AddTorque(Vector3 torque) => angularVelocity += torque * Time.deltaTime;
    }

    public class Collider : Component
    {
        public bool enabled = true;
        public bool isTrigger;

        // The Rigidbody on this object or the nearest parent, if any.
        public Rigidbody attachedRigidbody
        {
            get
            {
                for (var t = transform; t != null; t = t.parent)
                    if (t.GetComponent<Rigidbody>() is Rigidbody body)
                        return body;
                return null;
            }
        }
    }

    public class BoxCollider : Collider
    {
        public Vector3 center;
        public Vector3 size = new Vector3(1, 1, 1);
    }

    public class Collision
    {
        public Collider collider { get; }
        public GameObject gameObject => collider.gameObject;

        public Collision(Collider collider)
        {
            this.collider = collider;
        }
    }
}
