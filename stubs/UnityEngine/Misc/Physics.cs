// Part of the engine stand-in: physics bodies and colliders keep their settings; nothing is simulated, queries meet collider
// boxes, and overlapping boxes get the trigger and collision messages.
using System;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
    public enum RigidbodyConstraints
    {
        None = 0,
        FreezePositionX = 2, FreezePositionY = 4, FreezePositionZ = 8,
        FreezeRotationX = 16, FreezeRotationY = 32, FreezeRotationZ = 64,
        FreezePosition = 14, FreezeRotation = 112, FreezeAll = 126
    }

    public static class Physics
    {
        public static Vector3 gravity { get; set; } = new Vector3(0f, -9.81f, 0f);

        public static bool Raycast(Vector3 origin, Vector3 direction, float distance = float.PositiveInfinity, int layerMask = -5) { return Raycast(origin, direction, out _, distance, layerMask); }
        public static bool Raycast(Vector3 origin, Vector3 direction, out RaycastHit hitInfo, float distance = float.PositiveInfinity, int layerMask = -5) { return First(Cast(origin, direction, 0f, distance, layerMask), out hitInfo); }
        public static bool Raycast(Ray ray, float distance = float.PositiveInfinity, int layerMask = -5) { return Raycast(ray.origin, ray.direction, out _, distance, layerMask); }
        public static bool Raycast(Ray ray, out RaycastHit hitInfo, float distance = float.PositiveInfinity, int layerMask = -5) { return Raycast(ray.origin, ray.direction, out hitInfo, distance, layerMask); }
        public static RaycastHit[] RaycastAll(Ray ray, float distance = float.PositiveInfinity, int layerMask = -5) { return Cast(ray.origin, ray.direction, 0f, distance, layerMask).ToArray(); }
        public static RaycastHit[] RaycastAll(Vector3 origin, Vector3 direction, float distance = float.PositiveInfinity, int layerMask = -5) { return Cast(origin, direction, 0f, distance, layerMask).ToArray(); }
        public static bool SphereCast(Ray ray, float radius, float distance = float.PositiveInfinity, int layerMask = -5) { return SphereCast(ray, radius, out _, distance, layerMask); }
        public static bool SphereCast(Ray ray, float radius, out RaycastHit hitInfo, float distance = float.PositiveInfinity, int layerMask = -5) { return First(Cast(ray.origin, ray.direction, radius, distance, layerMask), out hitInfo); }
        public static RaycastHit[] SphereCastAll(Ray ray, float radius, float distance = float.PositiveInfinity, int layerMask = -5) { return Cast(ray.origin, ray.direction, radius, distance, layerMask).ToArray(); }
        public static bool Linecast(Vector3 start, Vector3 end, int layerMask = -5) { return Linecast(start, end, out _, layerMask); }
        public static bool Linecast(Vector3 start, Vector3 end, out RaycastHit hitInfo, int layerMask = -5) { return Raycast(start, end - start, out hitInfo, (end - start).magnitude, layerMask); }
        /// <summary>
        /// Does nothing here, so the pair keeps getting contact messages; Unity stops collisions
        /// between the two.
        /// </summary>
        public static void IgnoreCollision(Collider collider1, Collider collider2, bool ignore = true) { }

        public static Collider[] OverlapSphere(Vector3 position, float radius, int layerMask = -1)
        {
            // The sphere is tested as its enclosing cube, so a collider near a cube corner but
            // outside the sphere counts; Unity tests the true sphere against each collider's
            // shape.
            var area = new Bounds(position, Vector3.one * (2f * radius));
            return Colliders(layerMask).Where(c => c.bounds.Intersects(area)).ToArray();
        }

        private static bool First(List<RaycastHit> hits, out RaycastHit hit)
        {
            hit = hits.Count > 0 ? hits[0] : default(RaycastHit);
            return hits.Count > 0;
        }

        // The colliders that queries and contacts meet; one whose box has no size (a sphere of radius 0) meets nothing.
        internal static IEnumerable<Collider> Colliders(int layerMask)
        {
            foreach (var o in Object.FindObjectsOfType(typeof(Collider)))
                if (o is Collider c && c != null && c.enabled && c.gameObject.activeInHierarchy && (layerMask & (1 << c.gameObject.layer)) != 0
                    && c.bounds.size != Vector3.zero)
                    yield return c;
        }

        // Nothing is simulated: a cast meets the world-space boxes of enabled colliders (grown by the radius),
        // skipping those it starts in, nearest first.
        private static List<RaycastHit> Cast(Vector3 origin, Vector3 direction, float radius, float distance, int layerMask)
        {
            var hits = new List<RaycastHit>();
            var d = direction.normalized;
            if (d == Vector3.zero) return hits;
            foreach (var c in Colliders(layerMask))
            {
                var b = c.bounds;
                Vector3 lo = b.min - Vector3.one * radius, hi = b.max + Vector3.one * radius;
                float near = float.NegativeInfinity, far = float.PositiveInfinity;
                var axis = -1;
                for (var i = 0; i < 3 && near <= far; i++)
                {
                    float o = origin[i], v = d[i];
                    if (System.Math.Abs(v) < 1e-9f) { if (o < lo[i] || o > hi[i]) near = float.PositiveInfinity; continue; }
                    float t1 = (lo[i] - o) / v, t2 = (hi[i] - o) / v;
                    if (t1 > t2) { var t = t1; t1 = t2; t2 = t; }
                    if (t1 > near) { near = t1; axis = i; }
                    far = System.Math.Min(far, t2);
                }
                if (near > far || near < 0f || near > distance || axis < 0) continue;
                var normal = Vector3.zero;
                normal[axis] = d[axis] > 0f ? -1f : 1f;
                hits.Add(new RaycastHit { point = origin + d * near, normal = normal, distance = near, collider = c });
            }
            hits.Sort((a, b) => a.distance.CompareTo(b.distance));
            return hits;
        }
    }

    public class Rigidbody : Component
    {
        public Vector3 velocity { get; set; }
        public Vector3 angularVelocity { get; set; }
        public float mass { get; set; } = 1f;
        public float drag { get; set; }
        public float angularDrag { get; set; } = 0.05f;
        public bool useGravity { get; set; } = true;
        public bool isKinematic { get; set; }
        public RigidbodyConstraints constraints { get; set; }

        // Forces change the kept velocity as one frame of push would; no frame integrates it.
        public void AddForce(Vector3 force) { velocity = velocity + force * (Time.deltaTime / System.Math.Max(mass, 1e-6f)); }
        public void AddRelativeForce(Vector3 force) { AddForce(transform.rotation * force); }
        /// <summary>
        /// Torque is scaled by mass here; Unity uses the body's inertia tensor.
        /// </summary>
        public void AddTorque(Vector3 torque) { angularVelocity = angularVelocity + torque * (Time.deltaTime / System.Math.Max(mass, 1e-6f)); }
        /// <summary>
        /// Moves the transform at once; Unity moves the body during the next physics step.
        /// </summary>
        public void MovePosition(Vector3 position) { transform.position = position; }
        public void MoveRotation(Quaternion rotation) { transform.rotation = rotation; }
    }

    public class ConstantForce : Behaviour
    {
        /// <summary>
        /// Nothing reads these here; Unity applies them to the attached Rigidbody every physics
        /// step.
        /// </summary>
        public Vector3 force { get; set; }
        public Vector3 relativeForce { get; set; }
        public Vector3 torque { get; set; }
    }

    public class Collider : Component
    {
        public bool enabled { get; set; } = true;
        public bool isTrigger { get; set; }

        public Rigidbody attachedRigidbody
        {
            get
            {
                for (var t = transform; t != null; t = t.parent)
                {
                    var body = t.GetComponent<Rigidbody>();
                    if (body != null) return body;
                }
                return null;
            }
        }

        /// <summary>
        /// A zero-size box here, which Physics.Colliders skips, so a collider of only this type is
        /// never hit or touched; Unity's bounds enclose the collider's shape.
        /// </summary>
        public virtual Bounds bounds { get { return new Bounds(transform.position, Vector3.zero); } }

    }

    public class BoxCollider : Collider
    {
        public Vector3 center { get; set; }
        public Vector3 size { get; set; } = Vector3.one;
        // The world box around the collider's box as its transform scales, turns and places it.
        public override Bounds bounds
        {
            get
            {
                Vector3 scale = transform.lossyScale, extents = Vector3.zero;
                var rotation = transform.rotation;
                for (var i = 0; i < 3; i++)
                {
                    var axis = Vector3.zero;
                    axis[i] = size[i] * scale[i] * 0.5f;
                    var w = rotation * axis;
                    extents += new Vector3(System.Math.Abs(w.x), System.Math.Abs(w.y), System.Math.Abs(w.z));
                }
                return new Bounds(transform.TransformPoint(center), extents * 2f);
            }
        }
    }

    public class SphereCollider : Collider
    {
        public Vector3 center { get; set; }
        public float radius { get; set; } = 0.5f;
        public override Bounds bounds
        {
            get
            {
                var s = transform.lossyScale;
                var d = 2f * radius * System.Math.Max(System.Math.Abs(s.x), System.Math.Max(System.Math.Abs(s.y), System.Math.Abs(s.z)));
                return new Bounds(transform.TransformPoint(center), new Vector3(d, d, d));
            }
        }
    }

    public class Collision
    {
        public Collision() { }
        public Collision(Collider collider) { this.collider = collider; }
        public Collider collider { get; private set; }
        public GameObject gameObject { get { return collider != null ? collider.gameObject : null; } }
        public Transform transform { get { return collider != null ? collider.transform : null; } }
        public Rigidbody rigidbody { get { return collider != null ? collider.attachedRigidbody : null; } }
        /// <summary>
        /// Never set by Contacts, so it stays zero; Unity fills in the bodies' relative velocity.
        /// </summary>
        public Vector3 relativeVelocity { get; set; }
    }

    public class ControllerColliderHit
    {
        public Collider collider { get; internal set; }
        public GameObject gameObject { get { return collider != null ? collider.gameObject : null; } }
        public Vector3 point { get; internal set; }
        public Vector3 normal { get; internal set; }
    }
}

namespace UnityEngine.Internal
{
    // The messages that Unity's physics sends after each step, for pairs of boxes that overlap: OnTriggerEnter, Stay and
    // Exit (with the other collider) where one of the two is a trigger, else OnCollisionEnter, Stay and Exit (with a
    // Collision). A pair counts only where one of the two sits on a Rigidbody, itself or a parent, and not where both
    // belong to the same body. Each side's object gets the message, and its body's object too. A collider that is
    // destroyed, switched off or made inactive leaves its pairs with no Exit, as in Unity.
    internal static class Contacts
    {
        private static List<(Collider a, Collider b)> touching = new List<(Collider, Collider)>();

        public static void Step()
        {
            var colliders = Physics.Colliders(-1).ToList();
            var bodies = colliders.Select(c => c.attachedRigidbody).ToList();
            var now = new List<(Collider a, Collider b)>();
            for (var i = 0; i < colliders.Count; i++)
                for (var j = i + 1; j < colliders.Count; j++)
                    if ((bodies[i] != null || bodies[j] != null) && !ReferenceEquals(bodies[i], bodies[j]) && colliders[i].bounds.Intersects(colliders[j].bounds))
                        now.Add((colliders[i], colliders[j]));
            var before = touching;
            touching = now;
            foreach (var pair in now) Send(pair, before.Exists(p => Same(p, pair)) ? "Stay" : "Enter");
            foreach (var pair in before)
                if (!now.Exists(p => Same(p, pair)) && Active(pair.a) && Active(pair.b)) Send(pair, "Exit");
        }

        public static void Clear() { touching.Clear(); }

        private static bool Same((Collider a, Collider b) x, (Collider a, Collider b) y) { return ReferenceEquals(x.a, y.a) && ReferenceEquals(x.b, y.b); }

        private static bool Active(Collider c) { return Object.Alive(c) && c.enabled && c.gameObject.activeInHierarchy; }

        private static void Send((Collider a, Collider b) pair, string phase)
        {
            var trigger = pair.a.isTrigger || pair.b.isTrigger;
            Deliver(pair.a, pair.b, trigger, phase);
            Deliver(pair.b, pair.a, trigger, phase);
        }

        private static void Deliver(Collider self, Collider other, bool trigger, string phase)
        {
            if (!Active(self) || !Object.Alive(other)) return;
            var message = (trigger ? "OnTrigger" : "OnCollision") + phase;
            object argument = trigger ? (object)other : new Collision(other);
            MessageTable.Send(self.gameObject, message, argument);
            var body = self.attachedRigidbody;
            if (body != null && body.gameObject != self.gameObject) MessageTable.Send(body.gameObject, message, argument);
        }
    }
}
