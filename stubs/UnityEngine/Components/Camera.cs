// Stands in for UnityEngine.Camera: keeps its values and renders nothing. Screen points map
// through a perspective projection from the camera's transform onto the Screen's size
// (bottom-left origin), or onto the target texture's size.
namespace UnityEngine {
    public class Camera : Behaviour {
        float m_FieldOfView = 60f;
        float m_NearClipPlane = 0.3f;
        float m_Aspect = -1f;
        RenderTexture m_TargetTexture;

        // The first enabled camera tagged "MainCamera", or else the first camera.
        public static Camera main {
            get {
                Camera[] cameras = FindObjectsOfType<Camera>();
                foreach (Camera camera in cameras) {
                    if (camera.enabled && camera.CompareTag("MainCamera")) return camera;
                }
                return cameras.Length > 0 ? cameras[0] : null;
            }
        }

        public float fieldOfView {
            get { return m_FieldOfView; }
            set { m_FieldOfView = value; }
        }

        public RenderTexture targetTexture {
            get { return m_TargetTexture; }
            set { m_TargetTexture = value; }
        }

        public float aspect {
            get { return m_Aspect > 0f ? m_Aspect : (float)PixelWidth / PixelHeight; }
            set { m_Aspect = value; }
        }

        int PixelWidth { get { return m_TargetTexture != null ? m_TargetTexture.width : Screen.width; } }
        int PixelHeight { get { return m_TargetTexture != null ? m_TargetTexture.height : Screen.height; } }

        // Draws nothing.
        public void Render() {
        }

        // The ray from the near plane through the screen point.
        public Ray ScreenPointToRay(Vector3 pos) {
            float tanHalf = Mathf.Tan(m_FieldOfView * 0.5f * Mathf.Deg2Rad);
            Vector3 local = new Vector3(
                (pos.x / PixelWidth * 2f - 1f) * tanHalf * aspect,
                (pos.y / PixelHeight * 2f - 1f) * tanHalf,
                1f);
            Quaternion rotation = transform.rotation;
            return new Ray(transform.position + rotation * (local * m_NearClipPlane), rotation * local);
        }

        // Screen x and y in pixels; z is the distance in front of the camera.
        public Vector3 WorldToScreenPoint(Vector3 position) {
            float tanHalf = Mathf.Tan(m_FieldOfView * 0.5f * Mathf.Deg2Rad);
            Vector3 local = Quaternion.Inverse(transform.rotation) * (position - transform.position);
            return new Vector3(
                (local.x / (local.z * tanHalf * aspect) + 1f) * 0.5f * PixelWidth,
                (local.y / (local.z * tanHalf) + 1f) * 0.5f * PixelHeight,
                local.z);
        }
    }
}
