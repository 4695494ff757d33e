// Stand-in for Unity's colliders (see README.md): plain state; the host delivers trigger messages.
namespace UnityEngine
{
    public class Collider : Component
    {
        public bool enabled = true;
        public bool isTrigger;
    }

    public class SphereCollider : Collider { }

    public class BoxCollider : Collider { }
}
