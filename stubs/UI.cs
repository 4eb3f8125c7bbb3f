// Stand-in for Unity's UI components (UnityEngine.UI): Text, Image and InputField hold what the
// scripts set and read; nothing is drawn.
namespace UnityEngine.UI
{
    public class Text : Component
    {
        public string text = "";
    }

    public class Image : Component
    {
        public Sprite sprite;
    }

    public class InputField : Component
    {
        public string text = "";
    }
}
