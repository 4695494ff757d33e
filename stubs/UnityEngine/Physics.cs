// Stand-in for Unity's physics queries (see README.md): no solver; a ray finds colliders as flat ground.
namespace UnityEngine
{
    public struct RaycastHit
    {
        public Vector3 normal;
        public float distance;
    }

    public static class Physics
    {
        public static Vector3 gravity = new Vector3(0f, -9.81f, 0f);

        // Each enabled, non-trigger collider on an active object (the only ones FindObjectsOfType gives)
        // counts as an endless flat floor at its transform's world height; the nearest one hit wins.
        public static bool Raycast(Vector3 origin, Vector3 direction, out RaycastHit hit, float distance)
        {
            hit = new RaycastHit();
            float len = Mathf.Sqrt(direction.x * direction.x + direction.y * direction.y + direction.z * direction.z);
            if (len <= 0f || direction.y >= 0f) return false;
            Vector3 dir = direction / len;
            bool found = false;
            foreach (Collider c in Object.FindObjectsOfType(typeof(Collider)))
            {
                if (!c.enabled || c.isTrigger) continue;
                float height = c.transform.position.y;
                if (origin.y < height) continue;
                float t = (origin.y - height) / -dir.y;
                if (t > distance || (found && t >= hit.distance)) continue;
                found = true;
                hit.distance = t;
                hit.normal = Vector3.up;
            }
            return found;
        }
    }
}
