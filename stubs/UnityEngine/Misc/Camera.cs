// Part of the engine stand-in: cameras render nothing, but project points through their transform onto the screen.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
    public enum CameraClearFlags { Skybox = 1, SolidColor = 2, Depth = 3, Nothing = 4 }

    public class Camera : Behaviour
    {
        public float fieldOfView { get; set; } = 60f;
        public float depth { get; set; }
        public int cullingMask { get; set; } = -1;
        public CameraClearFlags clearFlags { get; set; } = CameraClearFlags.Skybox;
        public Color backgroundColor { get; set; }
        public float nearClipPlane { get; set; } = 0.3f;
        public float farClipPlane { get; set; } = 1000f;
        public bool orthographic { get; set; }
        public float orthographicSize { get; set; } = 5f;

        public static Camera main
        {
            get
            {
                // Takes the first enabled camera on an active object, with no tag check; Unity's
                // Camera.main takes the first one tagged MainCamera.
                foreach (var c in Active()) return c;
                return null;
            }
        }

        public static Camera mainCamera { get { return main; } }

        public static Camera[] allCameras { get { return new List<Camera>(Active()).ToArray(); } }

        private static IEnumerable<Camera> Active()
        {
            foreach (var o in FindObjectsOfType(typeof(Camera)))
                if (o is Camera c && c != null && c.enabled && c.gameObject.activeInHierarchy) yield return c;
        }

        private static float Width { get { return Screen.width; } }
        private static float Height { get { return Screen.height; } }

        // Half extents of the view plane one unit in front of the camera (or of the view box when orthographic).
        private void HalfView(out float hx, out float hy)
        {
            hy = orthographic ? orthographicSize : MathF.Tan(fieldOfView * MathF.PI / 360f);
            hx = hy * Width / Height;
        }

        public Vector3 WorldToScreenPoint(Vector3 position)
        {
            var v = WorldToViewportPoint(position);
            return new Vector3(v.x * Width, v.y * Height, v.z);
        }

        public Vector3 ScreenToWorldPoint(Vector3 position)
        {
            return ViewportToWorldPoint(new Vector3(position.x / Width, position.y / Height, position.z));
        }

        public Vector3 WorldToViewportPoint(Vector3 position)
        {
            var local = Quaternion.Inverse(transform.rotation) * (position - transform.position);
            HalfView(out var hx, out var hy);
            var d = orthographic ? 1f : local.z;
            if (d == 0f) d = 1e-6f;
            return new Vector3(0.5f + local.x / (d * hx) * 0.5f, 0.5f + local.y / (d * hy) * 0.5f, local.z);
        }

        public Vector3 ViewportToWorldPoint(Vector3 position)
        {
            HalfView(out var hx, out var hy);
            var d = orthographic ? 1f : position.z;
            var local = new Vector3((position.x * 2f - 1f) * hx * d, (position.y * 2f - 1f) * hy * d, position.z);
            return transform.position + transform.rotation * local;
        }

        public Ray ScreenPointToRay(Vector3 position)
        {
            var near = ScreenToWorldPoint(new Vector3(position.x, position.y, nearClipPlane));
            var far = ScreenToWorldPoint(new Vector3(position.x, position.y, nearClipPlane + 1f));
            return new Ray(near, (far - near).normalized);
        }
    }
}
