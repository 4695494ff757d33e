// Stand-in for Unity's rendering types (see README.md): nothing is drawn; plain state.
namespace UnityEngine
{
    public class Material : Object
    {
        public Color color = Color.white;
    }

    public class Renderer : Component
    {
        public bool enabled = true;
        Material mat;

        // Made on first use when none was set.
        public Material material
        {
            get { if (mat == null) mat = new Material(); return mat; }
            set { mat = value; }
        }
    }

    public class MeshRenderer : Renderer { }

    public class SkinnedMeshRenderer : Renderer { }

    public class CanvasGroup : Component
    {
        public float alpha = 1f;
    }
}
