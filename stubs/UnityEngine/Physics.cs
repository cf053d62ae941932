// Stand-in for Unity's physics (Physics, Physics2D, colliders, rigidbodies, joints): ray queries against collider boxes and force integration, no collision solver.
using System;

namespace UnityEngine
{
    public struct RaycastHit
    {
        public Vector3 point { get; set; }
        public Collider collider { get; internal set; }
        public Rigidbody rigidbody
        {
            get
            {
                for (Transform t = collider != null ? collider.transform : null; t != null; t = t.parent)
                {
                    Rigidbody body = t.GetComponent<Rigidbody>();
                    if (body != null) return body;
                }
                return null;
            }
        }
        public Transform transform
        {
            get
            {
                Rigidbody body = rigidbody;
                return body != null ? body.transform : collider != null ? collider.transform : null;
            }
        }
    }

    public struct RaycastHit2D
    {
        public Collider2D collider { get; internal set; }
        public static implicit operator bool(RaycastHit2D hit) { return hit.collider != null; }
    }

    public static class Physics
    {
        public static bool Raycast(Ray ray, out RaycastHit hitInfo) { return Raycast(ray, out hitInfo, Mathf.Infinity); }

        public static bool Raycast(Vector3 origin, Vector3 direction, out RaycastHit hitInfo, float maxDistance)
        {
            return Raycast(new Ray(origin, direction), out hitInfo, maxDistance);
        }

        // As in Unity, a collider that contains the ray's origin is not hit.
        public static bool Raycast(Ray ray, out RaycastHit hitInfo, float maxDistance)
        {
            hitInfo = new RaycastHit();
            float best = maxDistance;
            // Every enabled collider is tested only as the box from Bounds, whatever its type.
            // Unity tests each collider's own shape, such as a sphere or a mesh.
            foreach (Collider c in Object.FindObjectsOfType<Collider>())
            {
                if (!c.enabled || c is WheelCollider) continue;
                c.Bounds(out Vector3 min, out Vector3 max);
                if (Slab(ray.origin, ray.direction, min, max, out float enter, out _) && enter > 0 && enter <= best)
                {
                    best = enter;
                    hitInfo = new RaycastHit { collider = c, point = ray.GetPoint(enter) };
                }
            }
            return hitInfo.collider != null;
        }

        internal static bool Slab(Vector3 o, Vector3 d, Vector3 min, Vector3 max, out float enter, out float exit)
        {
            enter = float.NegativeInfinity;
            exit = float.PositiveInfinity;
            for (int i = 0; i < 3; i++)
            {
                float oi = i == 0 ? o.x : i == 1 ? o.y : o.z, di = i == 0 ? d.x : i == 1 ? d.y : d.z;
                float lo = i == 0 ? min.x : i == 1 ? min.y : min.z, hi = i == 0 ? max.x : i == 1 ? max.y : max.z;
                if (di == 0)
                {
                    if (oi < lo || oi > hi) return false;
                    continue;
                }
                float t1 = (lo - oi) / di, t2 = (hi - oi) / di;
                enter = Math.Max(enter, Math.Min(t1, t2));
                exit = Math.Min(exit, Math.Max(t1, t2));
            }
            return enter <= exit && exit >= 0;
        }
    }

    public static class Physics2D
    {
        // As in Unity (queriesStartInColliders), a collider that contains the origin is hit at distance 0.
        public static RaycastHit2D Raycast(Vector2 origin, Vector2 direction, float distance)
        {
            RaycastHit2D hit = new RaycastHit2D();
            Vector2 d = direction.normalized;
            float best = distance;
            foreach (Collider2D c in Object.FindObjectsOfType<Collider2D>())
            {
                if (!c.enabled) continue;
                c.Bounds(out Vector2 min, out Vector2 max);
                if (Physics.Slab(new Vector3(origin.x, origin.y, 0), new Vector3(d.x, d.y, 0), new Vector3(min.x, min.y, -1), new Vector3(max.x, max.y, 1), out float enter, out _))
                {
                    enter = Math.Max(enter, 0);
                    if (enter <= best)
                    {
                        best = enter;
                        hit.collider = c;
                    }
                }
            }
            return hit;
        }
    }

    public class Collision
    {
        public Collision(GameObject other) { gameObject = other; }
        public GameObject gameObject { get; }
        public Transform transform { get { return gameObject.transform; } }
    }

    public class Collision2D
    {
        public Collision2D(GameObject other) { gameObject = other; }
        public GameObject gameObject { get; }
        public Transform transform { get { return gameObject.transform; } }
    }

    public class Collider : Component
    {
        public bool enabled { get; set; } = true;

        internal virtual Vector3 BoxCenter { get { return Vector3.zero; } }
        internal virtual Vector3 BoxSize { get { return Vector3.one; } }

        internal void Bounds(out Vector3 min, out Vector3 max)
        {
            // The box stays aligned to the world axes: the object's rotation moves its centre but
            // never turns it. In Unity, a BoxCollider turns with its object.
            Vector3 s = Vector3.Scale(BoxSize, transform.lossyScale);
            Vector3 half = new Vector3(Mathf.Abs(s.x), Mathf.Abs(s.y), Mathf.Abs(s.z)) / 2;
            Vector3 c = transform.TransformPoint(BoxCenter);
            min = c - half;
            max = c + half;
        }
    }

    public class BoxCollider : Collider
    {
        public Vector3 size = Vector3.one;
        public Vector3 center;
        internal override Vector3 BoxCenter { get { return center; } }
        internal override Vector3 BoxSize { get { return size; } }
    }

    public class Collider2D : Behaviour
    {
        internal virtual Vector2 Half(Vector3 scale) { return new Vector2(Mathf.Abs(scale.x) / 2, Mathf.Abs(scale.y) / 2); }

        internal void Bounds(out Vector2 min, out Vector2 max)
        {
            // Only position and lossy scale shape the 2D box, and rotation is ignored. Unity's 2D
            // colliders turn with their object.
            Vector3 p = transform.position;
            Vector2 half = Half(transform.lossyScale);
            min = new Vector2(p.x - half.x, p.y - half.y);
            max = new Vector2(p.x + half.x, p.y + half.y);
        }
    }

    public class CircleCollider2D : Collider2D
    {
        public float radius { get; set; } = 0.5f;

        internal override Vector2 Half(Vector3 scale)
        {
            // The circle is tested as its enclosing square. A ray through a corner of that square
            // hits here, where Unity's round collider would be missed.
            float r = radius * Math.Max(Mathf.Abs(scale.x), Mathf.Abs(scale.y));
            return new Vector2(r, r);
        }
    }

    public enum RigidbodyInterpolation { None, Interpolate, Extrapolate }

    public class Rigidbody : Component
    {
        public Vector3 velocity { get; set; }
        public Vector3 angularVelocity { get; set; }
        public Vector3 centerOfMass { get; set; }
        public float drag { get; set; }
        public float angularDrag { get; set; } = 0.05f;
        public bool isKinematic { get; set; }
        public bool useGravity { get; set; } = true;
        public RigidbodyInterpolation interpolation { get; set; }
        Vector3 force, torque;

        static Rigidbody() { Host.FixedStep += StepAll; }

        public void AddForce(Vector3 f) { force += f; }
        public void AddForce(float x, float y, float z) { force += new Vector3(x, y, z); }
        public void AddRelativeTorque(float x, float y, float z) { torque += transform.rotation * new Vector3(x, y, z); }

        public void AddExplosionForce(float explosionForce, Vector3 explosionPosition, float explosionRadius)
        {
            Vector3 away = transform.position - explosionPosition;
            float distance = away.magnitude;
            if (distance > explosionRadius) return;
            away.Normalize();
            AddForce(away * (explosionForce * (1 - distance / explosionRadius)));
        }

        static void StepAll()
        {
            foreach (Rigidbody body in Object.FindObjectsOfType<Rigidbody>()) body.Step(Time.fixedDeltaTime);
        }

        void Step(float dt)
        {
            Vector3 f = force, t = torque;
            force = torque = Vector3.zero;
            if (isKinematic) return;
            // Force changes velocity by force times dt with no mass, and gravity is a fixed 9.81
            // downward. Unity divides force by the body's mass, so the two match only at mass 1.
            Vector3 v = velocity + f * dt;
            if (useGravity) v += new Vector3(0, -9.81f, 0) * dt;
            velocity = v * Math.Max(0, 1 - drag * dt);
            angularVelocity = (angularVelocity + t * dt) * Math.Max(0, 1 - angularDrag * dt);
            transform.position += velocity * dt;
            float w = angularVelocity.magnitude;
            if (w > 0) transform.rotation = Quaternion.AngleAxis(w * dt * Mathf.Rad2Deg, angularVelocity / w) * transform.rotation;
        }
    }

    public class Rigidbody2D : Component
    {
        public Vector2 velocity { get; set; }
        public float angularVelocity { get; set; }
        public Vector2 centerOfMass { get; set; }
        public float mass { get; set; } = 1;
        public bool isKinematic { get; set; }
        Vector2 force;
        float torque;

        static Rigidbody2D() { Host.FixedStep += StepAll; }

        public Vector2 position
        {
            get { return transform.position; }
            set { transform.position = new Vector3(value.x, value.y, transform.position.z); }
        }

        public void AddForce(Vector2 f) { force += f; }
        public void AddTorque(float t) { torque += t; }

        static void StepAll()
        {
            foreach (Rigidbody2D body in Object.FindObjectsOfType<Rigidbody2D>()) body.Step(Time.fixedDeltaTime);
        }

        void Step(float dt)
        {
            Vector2 f = force;
            float t = torque;
            force = Vector2.zero;
            torque = 0;
            if (isKinematic) return;
            velocity = velocity + f * (dt / mass) + new Vector2(0, -9.81f) * dt;
            angularVelocity += t / mass * dt * Mathf.Rad2Deg;
            position = position + velocity * dt;
            transform.rotation = Quaternion.Euler(0, 0, angularVelocity * dt) * transform.rotation;
        }
    }

    public struct JointSpring
    {
        public float spring;
    }

    public struct WheelHit
    {
    }

    public class WheelCollider : Collider
    {
        public JointSpring suspensionSpring { get; set; } = new JointSpring { spring = 35000 };
        public float suspensionDistance { get; set; } = 0.3f;
        public float radius { get; set; } = 0.5f;
        /// <summary>
        /// rpm is always 0 here, and motorTorque and brakeTorque are only stored. In Unity the
        /// torques turn the wheel and push the body, and rpm reports the wheel's spin.
        /// </summary>
        public float rpm { get { return 0; } }
        public float motorTorque { get; set; }
        public float brakeTorque { get; set; }
        public float steerAngle { get; set; }
        // Grounded while a collider lies within the suspension length plus the radius below the wheel's centre.
        public bool isGrounded
        {
            get { RaycastHit hit; return Physics.Raycast(transform.TransformPoint(center), -transform.up, out hit, suspensionDistance + radius); }
        }
        public Vector3 center { get; set; }

        // Unsupported by any ground, the wheel hangs at the full suspension length.
        public void GetWorldPose(out Vector3 pos, out Quaternion quat)
        {
            pos = transform.TransformPoint(center) - transform.up * suspensionDistance;
            quat = transform.rotation * Quaternion.Euler(0, steerAngle, 0);
        }

        public bool GetGroundHit(out WheelHit hit)
        {
            hit = new WheelHit();
            return isGrounded;
        }
    }

    public class HingeJoint : Component
    {
    }

    public class WheelJoint2D : Behaviour
    {
    }
}
