// Stand-in for Unity's UnityEngine.Camera (not the real engine): keeps its settings, draws nothing.
namespace UnityEngine
{
    public enum CameraClearFlags { Skybox = 1, Color = 2, SolidColor = 2, Depth = 3, Nothing = 4 }

    public enum RenderingPath { UsePlayerSettings = -1, VertexLit = 0, Forward = 1, DeferredLighting = 2, DeferredShading = 3 }

    public class Camera : Behaviour
    {
        public float fieldOfView = 60f;
        public float nearClipPlane = 0.3f;
        public float farClipPlane = 1000f;
        public float depth;
        public float orthographicSize = 5f;
        public bool orthographic;
        public int cullingMask = -1;
        public CameraClearFlags clearFlags = CameraClearFlags.Skybox;
        // Not filled on a placeholder prefab: a camera drawing to the screen is the usual case.
        [System.NonSerialized] public RenderTexture targetTexture;
        public RenderingPath renderingPath = RenderingPath.UsePlayerSettings;
        public bool useOcclusionCulling = true;
        public bool allowHDR;
        public bool allowMSAA;
        public float[] layerCullDistances = new float[32];
        public bool layerCullSpherical;
        public Rect rect = new Rect(0f, 0f, 1f, 1f);

        float m_Aspect = -1f;
        public float aspect
        {
            get
            {
                if (m_Aspect > 0f) return m_Aspect;
                Rect r = pixelRect;
                return r.height > 0f ? r.width / r.height : 1f;
            }
            set { m_Aspect = value; }
        }

        public Rect pixelRect
        {
            get
            {
                float w = targetTexture != null ? targetTexture.width : Screen.width;
                float h = targetTexture != null ? targetTexture.height : Screen.height;
                return new Rect(rect.x * w, rect.y * h, rect.width * w, rect.height * h);
            }
            set
            {
                float w = targetTexture != null ? targetTexture.width : Screen.width;
                float h = targetTexture != null ? targetTexture.height : Screen.height;
                rect = new Rect(w > 0 ? value.x / w : 0f, h > 0 ? value.y / h : 0f, w > 0 ? value.width / w : 1f, h > 0 ? value.height / h : 1f);
            }
        }

        // The first enabled camera tagged "MainCamera" whose object is active, as Unity answers.
        public static Camera main
        {
            get
            {
                foreach (Camera c in FindObjectsOfType<Camera>())
                {
                    if (c.enabled && c.gameObject.activeInHierarchy && c.gameObject.tag == "MainCamera")
                        return c;
                }
                return null;
            }
        }

        // Renders nothing: there is no device.
        public void Render() { }

        // Point on the screen (pixels) to a ray in the world, from the camera's transform and lens.
        public Ray ScreenPointToRay(Vector3 pos)
        {
            Rect r = pixelRect;
            float nx = r.width > 0f ? ((pos.x - r.x) / r.width) * 2f - 1f : 0f;
            float ny = r.height > 0f ? ((pos.y - r.y) / r.height) * 2f - 1f : 0f;
            Transform t = transform;
            if (orthographic)
            {
                Vector3 local = new Vector3(nx * orthographicSize * aspect, ny * orthographicSize, nearClipPlane);
                return new Ray(t.TransformPoint(local), t.forward);
            }
            float tan = Mathf.Tan(fieldOfView * 0.5f * Mathf.Deg2Rad);
            Vector3 dir = new Vector3(nx * tan * aspect, ny * tan, 1f);
            // The ray starts at the camera's position here; Unity starts a perspective ray on the
            // near clip plane.
            return new Ray(t.position, t.TransformDirection(dir).normalized);
        }

        // World point to screen pixels (z is the distance in front of the camera).
        public Vector3 WorldToScreenPoint(Vector3 position)
        {
            Rect r = pixelRect;
            Vector3 local = transform.InverseTransformPoint(position);
            float nx, ny;
            if (orthographic)
            {
                nx = orthographicSize > 0f ? local.x / (orthographicSize * aspect) : 0f;
                ny = orthographicSize > 0f ? local.y / orthographicSize : 0f;
            }
            else
            {
                float tan = Mathf.Tan(fieldOfView * 0.5f * Mathf.Deg2Rad);
                float z = Mathf.Abs(local.z) > 1e-6f ? local.z : 1e-6f;
                nx = local.x / (z * tan * aspect);
                ny = local.y / (z * tan);
            }
            return new Vector3(r.x + (nx + 1f) * 0.5f * r.width, r.y + (ny + 1f) * 0.5f * r.height, local.z);
        }
    }
}
