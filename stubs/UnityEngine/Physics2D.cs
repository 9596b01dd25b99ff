// Stand-in for the Unity engine (2-D physics: Rigidbody2D, colliders, Physics2D, LayerMask): the engine is not rebuilt; this plain stand-in lets the game's code run.
using System;
using System.Collections.Generic;
using System.Runtime.CompilerServices;

namespace UnityEngine
{
    public enum ForceMode2D { Force = 0, Impulse = 1 }
    public enum RigidbodyType2D { Dynamic = 0, Kinematic = 1, Static = 2 }

    public class PhysicsMaterial2D : Object
    {
        public PhysicsMaterial2D() { }
        public float bounciness { get; set; }
        public float friction { get; set; } = 0.4f;
    }

    // A dynamic body falls with gravityScale * Physics2D.gravity, takes forces and is pushed by contacts; a
    // kinematic body moves by its velocity only; a static body stays. Rotation is not simulated.
    public class Rigidbody2D : Component
    {
        // Runtime state, not copied by Instantiate.
        [NonSerialized] Vector2 m_Velocity, m_Force;

        public Vector2 velocity { get { return m_Velocity; } set { m_Velocity = value; } }
        public float mass { get; set; } = 1f;
        public float gravityScale { get; set; } = 1f;
        public RigidbodyType2D bodyType { get; set; }
        public PhysicsMaterial2D sharedMaterial { get; set; }

        // An impulse changes the velocity at once; a force acts over the next physics step.
        public void AddForce(Vector2 force, ForceMode2D mode = ForceMode2D.Force)
        {
            if (bodyType != RigidbodyType2D.Dynamic) return;
            if (mode == ForceMode2D.Impulse) m_Velocity += force / mass;
            else m_Force += force;
        }

        internal float inverseMass { get { return bodyType == RigidbodyType2D.Dynamic && mass > 0f ? 1f / mass : 0f; } }

        internal void Move(float dt)
        {
            if (bodyType == RigidbodyType2D.Dynamic) m_Velocity += (Physics2D.gravity * gravityScale + m_Force / mass) * dt;
            m_Force = Vector2.zero;
            if (bodyType != RigidbodyType2D.Static) transform.position += (Vector3)(m_Velocity * dt);
        }
    }

    public class Collider2D : Behaviour
    {
        public bool isTrigger { get; set; }
        public Vector2 offset { get; set; }
        public PhysicsMaterial2D sharedMaterial { get; set; }
        public Rigidbody2D attachedRigidbody { get { return GetComponentInParent<Rigidbody2D>(true); } }

        // Whether the collider's shape reaches the circle (world coordinates).
        internal virtual bool OverlapsCircle(Vector2 center, float radius) { return false; }

        // The world shape for the physics step: a circle (radius) or an axis-aligned box (half size).
        internal virtual void Shape(out Vector2 center, out float radius, out Vector2 half)
        {
            center = transform.TransformPoint(offset);
            radius = 0f;
            half = Vector2.zero;
        }
    }

    public class CircleCollider2D : Collider2D
    {
        public float radius { get; set; } = 0.5f;

        float WorldRadius
        {
            get { Vector3 scale = transform.lossyScale; return radius * Mathf.Max(Mathf.Abs(scale.x), Mathf.Abs(scale.y)); }
        }

        internal override bool OverlapsCircle(Vector2 center, float r)
        {
            return Vector2.Distance(transform.TransformPoint(offset), center) <= WorldRadius + r;
        }

        internal override void Shape(out Vector2 center, out float r, out Vector2 half)
        {
            base.Shape(out center, out r, out half);
            r = WorldRadius;
        }
    }

    public class BoxCollider2D : Collider2D
    {
        public Vector2 size { get; set; } = Vector2.one;

        // The box point nearest to the circle's centre, found in the box's own space.
        internal override bool OverlapsCircle(Vector2 center, float r)
        {
            Vector2 local = transform.InverseTransformPoint(center);
            Vector2 half = size / 2f;
            var nearest = new Vector2(Mathf.Clamp(local.x, offset.x - half.x, offset.x + half.x), Mathf.Clamp(local.y, offset.y - half.y, offset.y + half.y));
            return Vector2.Distance(transform.TransformPoint(nearest), center) <= r;
        }

        // The box's rotation is ignored in the physics step.
        internal override void Shape(out Vector2 center, out float r, out Vector2 half)
        {
            base.Shape(out center, out r, out half);
            Vector3 scale = transform.lossyScale;
            half = new Vector2(Mathf.Abs(size.x * scale.x), Mathf.Abs(size.y * scale.y)) / 2f;
        }
    }

    public class Collision2D
    {
        internal Collision2D(Collider2D collider, Collider2D otherCollider, Vector2 relativeVelocity)
        {
            this.collider = collider;
            this.otherCollider = otherCollider;
            this.relativeVelocity = relativeVelocity;
        }
        // The other object's collider; otherCollider is the receiver's own.
        public Collider2D collider { get; }
        public Collider2D otherCollider { get; }
        public Vector2 relativeVelocity { get; }
        public GameObject gameObject { get { return collider.gameObject; } }
    }

    // The physics step runs once per fixed step, after FixedUpdate:
    // - bodies move (see Rigidbody2D);
    // - every two enabled colliders of active objects are tested, unless they belong to the same body or
    //   their layers ignore each other (IgnoreLayerCollision); a pair where one collider is a trigger
    //   needs a body on either side and gives trigger messages; any other pair needs a dynamic body and
    //   gives collision messages;
    // - a colliding pair is pushed apart (the dynamic bodies, by their inverse masses) and, when closing,
    //   its normal velocity is reflected and scaled by the larger bounciness of the two materials (the
    //   collider's, else its body's, else none); friction is not simulated;
    // - then the messages go out: Enter for a new touching pair, Stay while it touches, Exit once it
    //   doesn't (also when a collider is disabled, deactivated or destroyed), each to the collider's object
    //   and to its body's object when that is another, skipping destroyed objects.
    public static class Physics2D
    {
        public const int DefaultRaycastLayers = ~(1 << 2);

        public static Vector2 gravity { get; set; } = new Vector2(0f, -9.81f);

        // Layers that don't touch each other (the project's layer collision matrix, set by the host: all
        // touch by default).
        static readonly int[] ignoredLayers = new int[32];
        public static void IgnoreLayerCollision(int layer1, int layer2, bool ignore = true)
        {
            if (ignore) { ignoredLayers[layer1] |= 1 << layer2; ignoredLayers[layer2] |= 1 << layer1; }
            else { ignoredLayers[layer1] &= ~(1 << layer2); ignoredLayers[layer2] &= ~(1 << layer1); }
        }
        public static bool GetIgnoreLayerCollision(int layer1, int layer2) { return (ignoredLayers[layer1] & (1 << layer2)) != 0; }

        // Enabled colliders of active objects in the layer mask whose shape reaches the circle.
        public static Collider2D[] OverlapCircleAll(Vector2 point, float radius, int layerMask = DefaultRaycastLayers)
        {
            var list = new List<Collider2D>();
            EngineLoop.colliders.RemoveAll(c => c.destroyed);
            foreach (Collider2D collider in EngineLoop.colliders)
                if ((layerMask & (1 << collider.go.layer)) != 0 && collider.enabled && collider.go.activeInHierarchy && collider.OverlapsCircle(point, radius)) list.Add(collider);
            return list.ToArray();
        }

        public static Collider2D OverlapCircle(Vector2 point, float radius, int layerMask = DefaultRaycastLayers)
        {
            Collider2D[] all = OverlapCircleAll(point, radius, layerMask);
            return all.Length > 0 ? all[0] : null;
        }

        // The touching pairs of the last step (true: a trigger pair).
        static Dictionary<(Collider2D, Collider2D), bool> contacts = new Dictionary<(Collider2D, Collider2D), bool>(new PairComparer());

        sealed class PairComparer : IEqualityComparer<(Collider2D, Collider2D)>
        {
            public bool Equals((Collider2D, Collider2D) x, (Collider2D, Collider2D) y) { return ReferenceEquals(x.Item1, y.Item1) && ReferenceEquals(x.Item2, y.Item2); }
            public int GetHashCode((Collider2D, Collider2D) p) { return RuntimeHelpers.GetHashCode(p.Item1) * 31 + RuntimeHelpers.GetHashCode(p.Item2); }
        }

        internal static void Step(float dt)
        {
            var colliders = new List<Collider2D>();
            foreach (GameObject go in EngineLoop.objects)
            {
                if (go.destroyed || !go.activeInHierarchy) continue;
                foreach (Component c in go.components)
                {
                    if (c.destroyed) continue;
                    if (c is Rigidbody2D body) body.Move(dt);
                    else if (c is Collider2D collider && collider.enabled) colliders.Add(collider);
                }
            }
            int n = colliders.Count;
            var bodies = new Rigidbody2D[n];
            var centers = new Vector2[n];
            var radii = new float[n];
            var halves = new Vector2[n];
            for (int i = 0; i < n; i++)
            {
                bodies[i] = colliders[i].attachedRigidbody;
                colliders[i].Shape(out centers[i], out radii[i], out halves[i]);
            }

            var now = new Dictionary<(Collider2D, Collider2D), bool>(new PairComparer());
            var messages = new List<(Collider2D, Collider2D, string, Vector2)>();
            for (int i = 0; i < n; i++)
                for (int j = i + 1; j < n; j++)
                {
                    Collider2D a = colliders[i], b = colliders[j];
                    Rigidbody2D ra = bodies[i], rb = bodies[j];
                    if (ra == null && rb == null || ReferenceEquals(ra, rb)) continue;
                    if (GetIgnoreLayerCollision(a.gameObject.layer, b.gameObject.layer)) continue;
                    bool trigger = a.isTrigger || b.isTrigger;
                    if (!trigger && !Dynamic(ra) && !Dynamic(rb)) continue;
                    if (!Touch(centers[i], radii[i], halves[i], centers[j], radii[j], halves[j], out Vector2 normal, out float depth)) continue;
                    var key = contacts.ContainsKey((b, a)) ? (b, a) : (a, b);
                    string phase = contacts.ContainsKey(key) ? "Stay2D" : "Enter2D";
                    now[key] = trigger;
                    if (trigger)
                    {
                        messages.Add((a, b, "OnTrigger" + phase, Vector2.zero));
                        continue;
                    }
                    Vector2 va = ra != null ? ra.velocity : Vector2.zero, vb = rb != null ? rb.velocity : Vector2.zero;
                    messages.Add((a, b, "OnCollision" + phase, vb - va));
                    Resolve(a, ra, b, rb, normal, depth);
                    // The bodies moved: so did their colliders.
                    for (int k = 0; k < n; k++)
                        if (bodies[k] != null && (ReferenceEquals(bodies[k], ra) || ReferenceEquals(bodies[k], rb)))
                            colliders[k].Shape(out centers[k], out radii[k], out halves[k]);
                }
            foreach (var pair in contacts)
                if (!now.ContainsKey(pair.Key))
                    messages.Add((pair.Key.Item1, pair.Key.Item2, pair.Value ? "OnTriggerExit2D" : "OnCollisionExit2D", Vector2.zero));
            contacts = now;

            foreach (var (a, b, message, relative) in messages)
            {
                bool collision = message.StartsWith("OnCollision");
                Send(a, message, collision ? new Collision2D(b, a, relative) : (object)b);
                Send(b, message, collision ? new Collision2D(a, b, -relative) : (object)a);
            }
        }

        static bool Dynamic(Rigidbody2D body) { return body != null && body.bodyType == RigidbodyType2D.Dynamic; }

        // To the collider's object, and to its body's object when that is another one.
        static void Send(Collider2D receiver, string message, object arg)
        {
            GameObject go = receiver.go;
            if (!go.destroyed) EngineLoop.SendPhysics(go, message, arg);
            Rigidbody2D body = receiver.attachedRigidbody;
            if (body != null && !ReferenceEquals(body.go, go) && !body.go.destroyed) EngineLoop.SendPhysics(body.go, message, arg);
        }

        // Whether the shapes touch; normal is the unit direction from a to b, depth the overlap along it.
        static bool Touch(Vector2 ca, float ra, Vector2 ha, Vector2 cb, float rb, Vector2 hb, out Vector2 normal, out float depth)
        {
            if (ra > 0f && rb > 0f)
            {
                Vector2 d = cb - ca;
                float distance = d.magnitude;
                normal = distance > 0f ? d / distance : Vector2.up;
                depth = ra + rb - distance;
                return depth >= 0f;
            }
            if (ra > 0f) return CircleBox(ca, ra, cb, hb, out normal, out depth);
            if (rb > 0f)
            {
                bool touch = CircleBox(cb, rb, ca, ha, out normal, out depth);
                normal = -normal;
                return touch;
            }
            Vector2 delta = cb - ca;
            float x = ha.x + hb.x - Mathf.Abs(delta.x), y = ha.y + hb.y - Mathf.Abs(delta.y);
            if (x <= y) { normal = new Vector2(delta.x < 0f ? -1f : 1f, 0f); depth = x; }
            else { normal = new Vector2(0f, delta.y < 0f ? -1f : 1f); depth = y; }
            return x >= 0f && y >= 0f;
        }

        // Circle (centre c, radius r) against box (centre b, half size h); the normal goes from circle to box.
        static bool CircleBox(Vector2 c, float r, Vector2 b, Vector2 h, out Vector2 normal, out float depth)
        {
            Vector2 local = c - b;
            var nearest = new Vector2(Mathf.Clamp(local.x, -h.x, h.x), Mathf.Clamp(local.y, -h.y, h.y));
            if (nearest != local)
            {
                Vector2 d = nearest - local;
                float distance = d.magnitude;
                normal = d / distance;
                depth = r - distance;
                return depth >= 0f;
            }
            // The centre is inside the box: out through the nearest side.
            float x = h.x - Mathf.Abs(local.x), y = h.y - Mathf.Abs(local.y);
            if (x <= y) { normal = new Vector2(local.x < 0f ? 1f : -1f, 0f); depth = x + r; }
            else { normal = new Vector2(0f, local.y < 0f ? 1f : -1f); depth = y + r; }
            return true;
        }

        static void Resolve(Collider2D a, Rigidbody2D ra, Collider2D b, Rigidbody2D rb, Vector2 normal, float depth)
        {
            float ia = ra != null ? ra.inverseMass : 0f, ib = rb != null ? rb.inverseMass : 0f;
            if (ia + ib <= 0f) return;
            Vector2 push = normal * (depth / (ia + ib));
            if (ia > 0f) ra.transform.position -= (Vector3)(push * ia);
            if (ib > 0f) rb.transform.position += (Vector3)(push * ib);
            Vector2 va = ra != null ? ra.velocity : Vector2.zero, vb = rb != null ? rb.velocity : Vector2.zero;
            float closing = Vector2.Dot(vb - va, normal);
            if (closing >= 0f) return;
            float impulse = -(1f + Mathf.Max(Bounciness(a, ra), Bounciness(b, rb))) * closing / (ia + ib);
            if (ia > 0f) ra.velocity = va - normal * (impulse * ia);
            if (ib > 0f) rb.velocity = vb + normal * (impulse * ib);
        }

        static float Bounciness(Collider2D c, Rigidbody2D body)
        {
            PhysicsMaterial2D m = c.sharedMaterial != null ? c.sharedMaterial : body != null ? body.sharedMaterial : null;
            return m != null ? m.bounciness : 0f;
        }
    }

    public struct LayerMask
    {
        // The project's layers: Unity's built-in ones, then from 8 the game's.
        static readonly string[] names = { "Default", "TransparentFX", "Ignore Raycast", "", "Water", "UI", "", "", "Player", "Pet", "Monster", "Obstacle" };

        public static int NameToLayer(string layerName)
        {
            int i = Array.IndexOf(names, layerName);
            return string.IsNullOrEmpty(layerName) ? -1 : i;
        }
        public static string LayerToName(int layer) { return layer >= 0 && layer < names.Length ? names[layer] : ""; }
    }
}
