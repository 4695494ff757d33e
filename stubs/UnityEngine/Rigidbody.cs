// Stand-in for Unity's Rigidbody (see README.md): plain state, no simulation.
namespace UnityEngine
{
    [System.Flags]
    public enum RigidbodyConstraints
    {
        FreezeRotation = 112
    }

    public class Rigidbody : Component
    {
        public Vector3 velocity;
        public bool isKinematic;
        public bool useGravity = true;
        public bool freezeRotation;
        public RigidbodyConstraints constraints;
        // Host-readable: the sum of every force added (world space).
        public Vector3 force;

        public Vector3 position
        {
            get { return transform.position; }
            set { transform.position = value; }
        }

        public void AddForce(Vector3 f) { force += f; }
        public void AddRelativeForce(Vector3 f) { force += transform.rotation * f; }
    }
}
