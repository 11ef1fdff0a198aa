// Stand-in of the Unity engine: rigid bodies, box colliders and ray casts. A non-kinematic body
// that is not frozen moves by its velocity each physics step; there is no gravity or contact
// solving, and the program sends the trigger and collision messages.
using System;
using System.Linq;

namespace UnityEngine
{
    public enum RigidbodyConstraints { None = 0, FreezeAll = 126 }
    public enum RigidbodyConstraints2D { None = 0, FreezeAll = 7 }
    public enum QueryTriggerInteraction { Ignore = 1, Collide = 2 }

    public class Rigidbody : Component
    {
        public Vector3 velocity;
        public Vector3 angularVelocity;
        public float mass = 1;
        public bool isKinematic;
        public RigidbodyConstraints constraints;
    }

    public class Rigidbody2D : Component
    {
        public Vector2 velocity;
        public RigidbodyConstraints2D constraints;
    }

    public class Collider : Component
    {
        public bool enabled = true;
        public bool isTrigger;
    }

    /// <summary>A box of unit size about the object's origin, sized by its scale.</summary>
    public class BoxCollider : Collider
    {
        internal bool Hit(Vector3 origin, Vector3 direction, float maxDistance)
        {
            Vector3 o = transform.InverseTransformPoint(origin), d = transform.InverseTransformPoint(origin + direction) - o;
            float near = 0, far = maxDistance;
            float[] os = { o.x, o.y, o.z }, ds = { d.x, d.y, d.z };
            for (int i = 0; i < 3; i++)
            {
                if (Math.Abs(ds[i]) < 1e-7f) { if (Math.Abs(os[i]) > 0.5f) return false; continue; }
                float t1 = (-0.5f - os[i]) / ds[i], t2 = (0.5f - os[i]) / ds[i];
                near = Math.Max(near, Math.Min(t1, t2));
                far = Math.Min(far, Math.Max(t1, t2));
            }
            return near <= far;
        }
    }

    public class Collision
    {
        public GameObject gameObject { get; internal set; }
    }

    public static class Physics
    {
        /// <summary>Whether the ray meets an enabled box on a layer of the mask within that distance.</summary>
        public static bool Raycast(Vector3 origin, Vector3 direction, float maxDistance, int layerMask, QueryTriggerInteraction queryTriggerInteraction)
        {
            Vector3 unit = direction * (1 / direction.magnitude);
            return Object.FindObjectsOfType<BoxCollider>().Any(b => b.enabled && (layerMask & 1 << b.gameObject.layer) != 0
                && !(b.isTrigger && queryTriggerInteraction == QueryTriggerInteraction.Ignore) && b.Hit(origin, unit, maxDistance));
        }
    }
}
