// Stand-in for Unity's UI widgets (see README.md): plain state; nothing is drawn.
namespace UnityEngine.UI
{
    public class Selectable : Behaviour
    {
        public bool interactable = true;
    }

    public class Text : Behaviour
    {
        public string text = "";
        public Color color = Color.black;
    }

    public class Slider : Selectable
    {
        public float minValue;
        public float maxValue = 1f;
        float current;

        // Kept within minValue..maxValue.
        public float value
        {
            get { return current; }
            set { current = Mathf.Clamp(value, minValue, maxValue); }
        }
    }
}
