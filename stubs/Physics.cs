// Stand-in for Unity's physics (UnityEngine): box colliders at their objects' world positions,
// trigger and collision messages on first overlap, layer pairs to ignore, and rigid bodies that
// move by their velocity, turn by their angular velocity and fall under gravity.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
    public class Collider : Component
    {
        public bool enabled { get; set; } = true;
        public bool isTrigger { get; set; }
        /// <summary>The box's full size along the world axes, centred on the object.</summary>
        public Vector3 size { get; set; } = Vector3.one;

        internal bool Overlaps(Collider other)
        {
            Vector3 a = transform.position, b = other.transform.position;
            return Math.Abs(a.x - b.x) * 2 < size.x + other.size.x
                && Math.Abs(a.y - b.y) * 2 < size.y + other.size.y
                && Math.Abs(a.z - b.z) * 2 < size.z + other.size.z;
        }
    }

    public class Collision
    {
        public Collider collider { get; }
        public GameObject gameObject => collider.gameObject;
        internal Collision(Collider collider) { this.collider = collider; }
    }

    public enum ForceMode { VelocityChange }

    public class Rigidbody : Component
    {
        public Vector3 velocity { get; set; }
        /// <summary>In radians a second, about world axes.</summary>
        public Vector3 angularVelocity { get; set; }
        public bool useGravity { get; set; } = true;
        public bool isKinematic { get; set; }

        /// <summary>Changes the velocity at once (mass 1).</summary>
        public void AddForce(Vector3 force, ForceMode mode) => velocity += force;

        /// <summary>Changes the angular velocity at once, about this body's own axes.</summary>
        public void AddRelativeTorque(Vector3 torque, ForceMode mode) => angularVelocity += transform.rotation * torque;
    }

    public static class Physics
    {
        static readonly HashSet<(int, int)> ignoredLayers = new HashSet<(int, int)>();
        static HashSet<(Collider, Collider)> touching = new HashSet<(Collider, Collider)>();

        public static void IgnoreLayerCollision(int layer1, int layer2, bool ignore = true)
        {
            var pair = LayerPair(layer1, layer2);
            if (ignore) ignoredLayers.Add(pair);
            else ignoredLayers.Remove(pair);
        }

        static (int, int) LayerPair(int layer1, int layer2) => (Math.Min(layer1, layer2), Math.Max(layer1, layer2));

        internal static void Forget() => touching.Clear();

        /// <summary>Moves the bodies, then sends the messages of the pairs that began to overlap.</summary>
        internal static void Step(float dt)
        {
            var colliders = new List<Collider>();
            foreach (var go in Engine.Objects())
            {
                if (!go.activeInHierarchy) continue;
                var body = go.GetComponent<Rigidbody>();
                if (body != null && !body.isKinematic)
                {
                    if (body.useGravity)
                        body.velocity += new Vector3(0, -9.81f, 0) * dt;
                    go.transform.position += body.velocity * dt;
                    float turn = body.angularVelocity.magnitude * dt * Mathf.Rad2Deg;
                    if (turn > 0)
                        go.transform.rotation = Quaternion.AngleAxis(turn, body.angularVelocity) * go.transform.rotation;
                }
                foreach (var c in go.components)
                    if (c is Collider collider && collider.enabled)
                        colliders.Add(collider);
            }
            var now = new HashSet<(Collider, Collider)>();
            for (int i = 0; i < colliders.Count; i++)
                for (int j = i + 1; j < colliders.Count; j++)
                {
                    Collider a = colliders[i], b = colliders[j];
                    if (!a.gameObject.activeInHierarchy || !b.gameObject.activeInHierarchy || !a.Overlaps(b)
                        || ignoredLayers.Contains(LayerPair(a.gameObject.layer, b.gameObject.layer)))
                        continue;
                    var pair = a.id < b.id ? (a, b) : (b, a);
                    now.Add(pair);
                    if (touching.Contains(pair)) continue;
                    if (a.isTrigger || b.isTrigger)
                    {
                        Engine.SendToObject(a.gameObject, "OnTriggerEnter", b);
                        Engine.SendToObject(b.gameObject, "OnTriggerEnter", a);
                    }
                    else
                    {
                        Engine.SendToObject(a.gameObject, "OnCollisionEnter", new Collision(b));
                        Engine.SendToObject(b.gameObject, "OnCollisionEnter", new Collision(a));
                    }
                }
            touching = now;
        }
    }
}
