// Stand-in for Unity's physics (UnityEngine): a little of it. Rigidbodies are moved each fixed step; box colliders are
// axis-aligned boxes; triggers send OnTriggerEnter/Stay/Exit, solid contacts stop the body and send OnCollisionEnter.
using System;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
    public class Rigidbody : Component
    {
        public float mass = 1;
        public Vector3 velocity;
        public bool useGravity = true;
        public bool isKinematic;
        /// <summary>
        /// This stub never rotates a body, so freezeRotation changes nothing here, while in Unity
        /// it stops the physics from turning the body.
        /// </summary>
        public bool freezeRotation;
        internal Vector3 pendingForce;

        // A force acts for the next fixed step, as in Unity.
        public void AddForce(Vector3 force) { pendingForce += force; }
        // Still, with no pending force, and either free of gravity or resting on a solid collider.
        public bool IsSleeping() { return velocity.sqrMagnitude < 1e-4f && pendingForce.sqrMagnitude < 1e-8f && (!useGravity || Physics.InContact(this)); }
    }

    public class Collider : Component
    {
        public bool enabled = true;
        public bool isTrigger;
        public Rigidbody attachedRigidbody
        {
            get { for (var t = transform; t != null; t = t.parent) if (t.rigidbody != null) return t.rigidbody; return null; }
        }
        internal virtual Vector3 Center() { return transform.position; }
        internal virtual Vector3 HalfSize() { return Vector3.zero; }
    }

    public class BoxCollider : Collider
    {
        public Vector3 center;
        public Vector3 size = Vector3.one;
        internal override Vector3 Center() { return transform.TransformPoint(center); }
        /// <summary>
        /// The box ignores the transform's rotation and scale and stays axis-aligned, unlike Unity,
        /// where a BoxCollider turns and scales with its transform.
        /// </summary>
        internal override Vector3 HalfSize() { return size / 2; }
    }

    public class Collision
    {
        public Collider collider { get; internal set; }
        public GameObject gameObject { get { return collider.gameObject; } }
        public Vector3 relativeVelocity { get; internal set; }
    }

    public struct RaycastHit
    {
        public float distance { get; set; }
        public Vector3 point { get; set; }
        public Collider collider { get; internal set; }
    }

    public static class Physics
    {
        public static Vector3 gravity = new Vector3(0, -9.81f, 0);
        static readonly HashSet<Tuple<Collider, Collider>> triggerPairs = new HashSet<Tuple<Collider, Collider>>();
        static readonly HashSet<Tuple<Collider, Collider>> contacts = new HashSet<Tuple<Collider, Collider>>();

        internal static bool InContact(Rigidbody body) { return contacts.Any(p => p.Item1.attachedRigidbody == body); }

        static IEnumerable<Collider> Colliders()
        {
            return UnityHost.objects.Where(o => !o.destroyed && o.activeInHierarchy)
                .SelectMany(o => o.components.OfType<Collider>()).Where(c => c.enabled && !c.destroyed).ToList();
        }

        static bool Overlap(Collider a, Vector3 offset, Collider b)
        {
            Vector3 d = a.Center() + offset - b.Center(), s = a.HalfSize() + b.HalfSize();
            return Math.Abs(d.x) <= s.x && Math.Abs(d.y) <= s.y && Math.Abs(d.z) <= s.z;
        }

        internal static void Simulate(float dt)
        {
            var all = Colliders();
            contacts.RemoveWhere(p => p.Item1.destroyed || p.Item2.destroyed);
            var bodies = UnityHost.objects.Where(o => !o.destroyed && o.activeInHierarchy).Select(o => o.rigidbody).Where(r => r != null).ToList();
            var nowTriggers = new HashSet<Tuple<Collider, Collider>>();
            foreach (var body in bodies)
            {
                if (body.destroyed) continue;
                var own = all.Where(c => c.attachedRigidbody == body).ToList();
                if (!body.isKinematic)
                {
                    body.velocity += (body.useGravity ? gravity : Vector3.zero) * dt + body.pendingForce / body.mass * dt;
                    Vector3 move = body.velocity * dt;
                    var hits = own.Where(c => !c.isTrigger)
                        .SelectMany(c => all.Where(o => !o.isTrigger && o.attachedRigidbody != body && Overlap(c, move, o)).Select(o => Tuple.Create(c, o))).ToList();
                    // Any overlap along the step cancels the whole move, and the velocity is then
                    // zeroed, unlike Unity, which separates bodies along the contact normal and
                    // lets them slide or bounce.
                    if (hits.Count == 0) body.transform.position += move;
                    var relative = body.velocity;
                    if (hits.Count > 0) body.velocity = Vector3.zero;
                    contacts.RemoveWhere(p => p.Item1.attachedRigidbody == body && !hits.Contains(p));
                    // Only OnCollisionEnter is sent in this stub; Unity also sends OnCollisionStay
                    // while contact lasts and OnCollisionExit when it ends.
                    foreach (var h in hits.Where(h => contacts.Add(h)).ToList())
                    {
                        var col = new Collision { collider = h.Item2, relativeVelocity = relative };
                        h.Item1.gameObject.SendMessage("OnCollisionEnter", col);
                        if (body.gameObject != h.Item1.gameObject) body.gameObject.SendMessage("OnCollisionEnter", col);
                        h.Item2.gameObject.SendMessage("OnCollisionEnter", new Collision { collider = h.Item1, relativeVelocity = -relative });
                    }
                }
                body.pendingForce = Vector3.zero;
                foreach (var c in own)
                    foreach (var o in all)
                        if (o.attachedRigidbody != body && (c.isTrigger || o.isTrigger) && !c.destroyed && !o.destroyed && Overlap(c, Vector3.zero, o)
                            && !nowTriggers.Contains(Tuple.Create(o, c)))
                            nowTriggers.Add(Tuple.Create(c, o));
            }
            foreach (var p in nowTriggers)
                TriggerMessage(p, triggerPairs.Contains(p) || triggerPairs.Contains(Tuple.Create(p.Item2, p.Item1)) ? "OnTriggerStay" : "OnTriggerEnter");
            foreach (var p in triggerPairs.Where(p => !nowTriggers.Contains(p) && !nowTriggers.Contains(Tuple.Create(p.Item2, p.Item1))).ToList())
                if (!p.Item1.destroyed && !p.Item2.destroyed) TriggerMessage(p, "OnTriggerExit");
            triggerPairs.Clear();
            triggerPairs.UnionWith(nowTriggers);
        }

        // Both sides are told: the moving collider's object (and its body's object) and the other collider's object.
        static void TriggerMessage(Tuple<Collider, Collider> p, string message)
        {
            p.Item1.gameObject.SendMessage(message, p.Item2);
            var body = p.Item1.attachedRigidbody;
            if (body != null && body.gameObject != p.Item1.gameObject) body.gameObject.SendMessage(message, p.Item2);
            p.Item2.gameObject.SendMessage(message, p.Item1);
        }

        public static bool Raycast(Vector3 origin, Vector3 direction, out RaycastHit hitInfo) { return Raycast(origin, direction, out hitInfo, float.PositiveInfinity); }
        public static bool Raycast(Vector3 origin, Vector3 direction, float distance) { RaycastHit h; return Raycast(origin, direction, out h, distance); }

        // Against enabled, non-trigger colliders; the nearest hit.
        public static bool Raycast(Vector3 origin, Vector3 direction, out RaycastHit hitInfo, float distance)
        {
            hitInfo = new RaycastHit();
            direction = direction.normalized;
            float best = distance;
            foreach (var c in Colliders().Where(c => !c.isTrigger))
            {
                Vector3 lo = c.Center() - c.HalfSize(), hi = c.Center() + c.HalfSize();
                if (origin.x > lo.x && origin.x < hi.x && origin.y > lo.y && origin.y < hi.y && origin.z > lo.z && origin.z < hi.z) continue;
                float tmin = 0, tmax = float.PositiveInfinity;
                bool miss = false;
                for (int i = 0; i < 3 && !miss; i++)
                {
                    if (Math.Abs(direction[i]) < 1e-9f) { miss = origin[i] < lo[i] || origin[i] > hi[i]; continue; }
                    float t1 = (lo[i] - origin[i]) / direction[i], t2 = (hi[i] - origin[i]) / direction[i];
                    tmin = Math.Max(tmin, Math.Min(t1, t2)); tmax = Math.Min(tmax, Math.Max(t1, t2));
                    miss = tmin > tmax;
                }
                if (!miss && tmin <= best)
                {
                    best = tmin;
                    hitInfo = new RaycastHit { distance = tmin, point = origin + direction * tmin, collider = c };
                }
            }
            return hitInfo.collider != null;
        }
    }
}
