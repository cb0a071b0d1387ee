// Stand-in for the Unity engine's UI components: plain holders of what the player and the
// scripts set. Nothing is drawn.
namespace UnityEngine.UI
{
    public class Text : MonoBehaviour
    {
        public string text = "";
        public Color color = Color.white;
    }

    public class Slider : MonoBehaviour
    {
        public float value;
    }

    public class Toggle : MonoBehaviour
    {
        public bool isOn;
    }

    public class Dropdown : MonoBehaviour
    {
        public int value;
    }

    public class InputField : MonoBehaviour
    {
        public string text = "";
    }
}
