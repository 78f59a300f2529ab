// Stand-in for the Unity engine's physics and camera (UnityEngine). Bodies are not simulated: the
// host raises trigger and collision events, and Raycast tests the rays against collider boxes.
using System;
using System.Linq;

namespace UnityEngine
{
    /// <summary>
    /// Raycast asks Crosses, a slab test on each axis, about the Collider of every object from
    /// Engine.ActiveObjects and keeps the nearest entry within range.
    /// </summary>
    public enum RigidbodyConstraints { None = 0, FreezeAll = 126 }

    public class Rigidbody : Component
    {
        public Vector3 velocity;
        public bool isKinematic;
        public RigidbodyConstraints constraints;
    }

    /// <summary>An axis-aligned box of the given size around the object's position.</summary>
    public class Collider : Component
    {
        public Vector3 center;
        public Vector3 size = Vector3.one;
    }

    public class Collision
    {
        internal Collision(GameObject other) { gameObject = other; }

        public GameObject gameObject { get; private set; }
    }

    public struct Ray
    {
        public Ray(Vector3 origin, Vector3 direction) { this.origin = origin; this.direction = direction.normalized; }

        public Vector3 origin { get; private set; }
        public Vector3 direction { get; private set; }
    }

    public struct RaycastHit
    {
        public Transform transform { get; internal set; }
    }

    public static class Physics
    {
        /// <summary>Finds the nearest collider box of an active object that the ray crosses.</summary>
        public static bool Raycast(Ray ray, out RaycastHit hitInfo, float distance)
        {
            hitInfo = new RaycastHit();
            float best = float.MaxValue;
            foreach (GameObject go in Engine.ActiveObjects().ToList())
            {
                var box = go.GetComponent<Collider>();
                float t;
                if (box != null && Crosses(ray, box, out t) && t <= distance && t < best)
                {
                    best = t;
                    hitInfo = new RaycastHit { transform = go.transform };
                }
            }
            return best < float.MaxValue;
        }

        static bool Crosses(Ray ray, Collider box, out float entry)
        {
            Vector3 c = box.transform.position + box.center, half = box.size / 2;
            float[] o = { ray.origin.x, ray.origin.y, ray.origin.z }, d = { ray.direction.x, ray.direction.y, ray.direction.z };
            float[] lo = { c.x - half.x, c.y - half.y, c.z - half.z }, hi = { c.x + half.x, c.y + half.y, c.z + half.z };
            float near = 0, far = float.MaxValue;
            for (int i = 0; i < 3; i++)
            {
                if (Math.Abs(d[i]) < 1e-9f)
                {
                    if (o[i] < lo[i] || o[i] > hi[i]) { entry = 0; return false; }
                    continue;
                }
                float t1 = (lo[i] - o[i]) / d[i], t2 = (hi[i] - o[i]) / d[i];
                near = Math.Max(near, Math.Min(t1, t2));
                far = Math.Min(far, Math.Max(t1, t2));
            }
            // A ray that starts inside a box hits it at distance 0 here, unlike Unity, whose
            // raycasts miss colliders that contain the origin.
            entry = near;
            return near <= far;
        }
    }

    public class Camera : Behaviour
    {
        public float fieldOfView = 60;
        public float nearClipPlane = 0.3f;
        public float orthographicSize = 5;
        public bool isOrthoGraphic;

        public float aspect { get { return (float)Screen.width / Screen.height; } }

        /// <summary>The enabled camera tagged MainCamera.</summary>
        public static Camera main
        {
            get
            {
                return Engine.ActiveObjects().Where(g => g.tag == "MainCamera")
                    .Select(g => g.camera).FirstOrDefault(c => c != null && c.enabled);
            }
        }

        public static Camera mainCamera { get { return main; } }

        /// <summary>
        /// This always gives a perspective ray, even with isOrthoGraphic set, unlike Unity.
        /// </summary>
        public Ray ScreenPointToRay(Vector3 position)
        {
            float x = position.x / Screen.width * 2 - 1, y = position.y / Screen.height * 2 - 1;
            float tan = Mathf.Tan(fieldOfView / 2 * Mathf.Deg2Rad);
            Vector3 direction = transform.rotation * new Vector3(x * tan * aspect, y * tan, 1);
            return new Ray(transform.position + direction * nearClipPlane, direction);
        }
    }
}
