// Stand-in for Unity's Camera (see README.md): renders nothing; a plain perspective projection.
namespace UnityEngine
{
    public class Camera : Behaviour
    {
        public float fieldOfView = 60f;
        public Color backgroundColor;

        // The first active, enabled camera whose object is tagged MainCamera.
        public static Camera main
        {
            get
            {
                foreach (Camera c in Object.FindObjectsOfType(typeof(Camera)))
                    if (c.enabled && c.CompareTag("MainCamera")) return c;
                return null;
            }
        }

        // x and y 0..1 across the view, z the depth in front of the camera.
        public Vector3 WorldToViewportPoint(Vector3 p)
        {
            Vector3 v = Quaternion.Inverse(transform.rotation) * (p - transform.position);
            float tan = Mathf.Tan(fieldOfView * 0.5f * Mathf.Deg2Rad);
            float aspect = (float)Screen.width / Screen.height;
            return new Vector3(0.5f + 0.5f * v.x / (v.z * tan * aspect), 0.5f + 0.5f * v.y / (v.z * tan), v.z);
        }
    }
}
