// Stand-in for Unity's input, camera and physics: the pointer and keys the host sets for each frame, a
// top-down camera (one world unit is 100 screen pixels, the screen's centre under the camera) and
// raycasts against BoxColliders by layer.
using System.Collections.Generic;

namespace UnityEngine
{
    public enum TouchPhase { Began, Moved, Stationary, Ended, Canceled }

    public struct Touch
    {
        public TouchPhase phase;
        public Vector2 position;
    }

    public static class Input
    {
        internal static bool buttonHeld, buttonDown, buttonUp;
        internal static readonly HashSet<KeyCode> keysHeld = new HashSet<KeyCode>(), keysDown = new HashSet<KeyCode>();
        public static Vector3 mousePosition { get; internal set; }
        /// <summary>
        /// Always 0 here, even with a mobile Platform, whereas Unity reports the fingers on the
        /// screen.
        /// </summary>
        public static int touchCount { get { return 0; } }
        public static Touch GetTouch(int index) { throw new System.ArgumentException("No touch " + index + ": the host uses the mouse."); }
        public static bool GetMouseButton(int button) { return button == 0 && buttonHeld; }
        public static bool GetMouseButtonDown(int button) { return button == 0 && buttonDown; }
        public static bool GetMouseButtonUp(int button) { return button == 0 && buttonUp; }
        public static bool GetKey(KeyCode key) { return keysHeld.Contains(key); }
        public static bool GetKeyDown(KeyCode key) { return keysDown.Contains(key); }

        internal static void EndFrame()
        {
            buttonDown = buttonUp = false;
            keysDown.Clear();
            // Held keys are cleared too, so after PressKey GetKey is true for one frame only,
            // whereas in Unity it stays true until the key is released.
            keysHeld.Clear();
        }
    }

    public class Camera : Behaviour
    {
        const float PixelsPerUnit = 100f;

        public static Camera main
        {
            get
            {
                foreach (var go in Host.Objects())
                {
                    var camera = go.GetComponent<Camera>();
                    if (camera != null && camera.enabled && go.activeInHierarchy) return camera;
                }
                return null;
            }
        }

        /// <summary>
        /// The ray always points straight down from a point found with a fixed 100 pixels per unit,
        /// ignoring the camera's rotation and projection, which Unity's ScreenPointToRay takes into
        /// account.
        /// </summary>
        public Ray ScreenPointToRay(Vector3 position)
        {
            var eye = transform.position;
            var origin = new Vector3(eye.x + (position.x - Screen.width / 2f) / PixelsPerUnit, eye.y,
                                     eye.z + (position.y - Screen.height / 2f) / PixelsPerUnit);
            return new Ray(origin, new Vector3(0f, -1f, 0f));
        }

        public Vector3 WorldToScreenPoint(Vector3 position)
        {
            var eye = transform.position;
            return new Vector3(Screen.width / 2f + (position.x - eye.x) * PixelsPerUnit,
                               Screen.height / 2f + (position.z - eye.z) * PixelsPerUnit, eye.y - position.y);
        }
    }

    public class Collider : Component
    {
        public bool enabled = true;
    }

    public class BoxCollider : Collider
    {
        public Vector3 center = Vector3.zero;
        public Vector3 size = Vector3.one;

        /// <summary>Distance along the ray to the box (its corners through the transform), or -1 for a miss.</summary>
        internal float Intersect(Ray ray)
        {
            var world = transform.WorldMatrix();
            Vector3 min = new Vector3(float.MaxValue, float.MaxValue, float.MaxValue), max = min * -1f;
            for (int i = 0; i < 8; i++)
            {
                var corner = center + Vector3.Scale(size, new Vector3((i & 1) - 0.5f, ((i >> 1) & 1) - 0.5f, ((i >> 2) & 1) - 0.5f));
                var p = Vector3.FromNumerics(System.Numerics.Vector3.Transform(corner.ToNumerics(), world));
                min = new Vector3(System.Math.Min(min.x, p.x), System.Math.Min(min.y, p.y), System.Math.Min(min.z, p.z));
                max = new Vector3(System.Math.Max(max.x, p.x), System.Math.Max(max.y, p.y), System.Math.Max(max.z, p.z));
            }
            float near = float.MinValue, far = float.MaxValue;
            float[] o = { ray.origin.x, ray.origin.y, ray.origin.z }, d = { ray.direction.x, ray.direction.y, ray.direction.z };
            float[] lo = { min.x, min.y, min.z }, hi = { max.x, max.y, max.z };
            for (int axis = 0; axis < 3; axis++)
            {
                if (System.Math.Abs(d[axis]) < 1e-9f)
                {
                    if (o[axis] < lo[axis] || o[axis] > hi[axis]) return -1f;
                    continue;
                }
                float t1 = (lo[axis] - o[axis]) / d[axis], t2 = (hi[axis] - o[axis]) / d[axis];
                near = System.Math.Max(near, System.Math.Min(t1, t2));
                far = System.Math.Min(far, System.Math.Max(t1, t2));
            }
            return near <= far && far >= 0f ? System.Math.Max(near, 0f) : -1f;
        }
    }

    public static class Physics
    {
        /// <summary>The nearest active BoxCollider on a layer of layerMask that the ray meets within maxDistance.</summary>
        public static bool Raycast(Ray ray, out RaycastHit hitInfo, float maxDistance, int layerMask)
        {
            hitInfo = new RaycastHit();
            float best = float.MaxValue;
            foreach (var go in Host.Objects())
            {
                if (!go.activeInHierarchy || (layerMask & (1 << go.layer)) == 0) continue;
                foreach (var box in go.GetComponents<BoxCollider>())
                {
                    float distance = box.enabled ? box.Intersect(ray) : -1f;
                    if (distance < 0f || distance > maxDistance || distance >= best) continue;
                    best = distance;
                    hitInfo = new RaycastHit { collider = box, distance = distance, point = ray.origin + ray.direction * distance };
                }
            }
            return hitInfo.collider != null;
        }
    }
}
