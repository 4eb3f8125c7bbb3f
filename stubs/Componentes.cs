// Stand-in for Unity's built-in components and assets (Camera, AudioSource, Animator, renderers,
// TextMesh, 2D physics, TextAsset, Sprite, Texture2D) and the immediate-mode GUI. Nothing is drawn
// or heard: each keeps the state the scripts set and read.
namespace UnityEngine
{
    public class Camera : Behaviour
    {
        public Color backgroundColor;

        public static Camera main
        {
            get
            {
                // Only activeInHierarchy is checked, so a disabled Camera component still counts.
                // Unity returns the first enabled camera tagged MainCamera.
                foreach (GameObject go in Host.Vivos())
                    if (go.activeInHierarchy && go.tag == "MainCamera" && go.GetComponent<Camera>() is Camera c) return c;
                return null;
            }
        }
    }

    public class AudioSource : Behaviour
    {
        public bool isPlaying { get; private set; }

        /// <summary>
        /// isPlaying stays true until Stop is called; Unity's turns false when the clip ends.
        /// </summary>
        public void Play() => isPlaying = true;

        public void Stop() => isPlaying = false;
    }

    public class Animator : Behaviour
    {
        /// <summary>
        /// Empty body: no state changes, unlike Unity's Animator.Play.
        /// </summary>
        public void Play(int stateNameHash) { }
    }

    public class SpriteRenderer : Component
    {
        public Color color = Color.white;
    }

    public class MeshRenderer : Component
    {
        public int sortingOrder;
    }

    public class TextMesh : Component
    {
        public string text = "";
    }

    public class BoxCollider2D : Behaviour { }

    public enum ForceMode2D { Impulse = 1 }

    public class Rigidbody2D : Component
    {
        public Vector2 velocity;

        // Mass 1: an impulse changes the velocity by the force itself.
        public void AddForce(Vector2 force, ForceMode2D mode) => velocity = velocity + force;
    }

    public class Collision2D
    {
        internal Collision2D(GameObject otro) { gameObject = otro; }

        public GameObject gameObject { get; }
    }

    public class TextAsset : Object
    {
        public TextAsset(string text) { this.text = text; }

        public string text { get; }
    }

    public class Texture2D : Object
    {
        public Texture2D(int width, int height)
        {
            this.width = width;
            this.height = height;
        }

        public int width { get; }
        public int height { get; }
    }

    public class Sprite : Object
    {
        public Texture2D texture { get; private set; }

        public static Sprite Create(Texture2D texture, Rect rect, Vector2 pivot) => new Sprite { texture = texture };
    }

    public enum TextAnchor { UpperLeft }

    public class GUIStyleState
    {
        public Color textColor;
    }

    public class GUIStyle
    {
        public TextAnchor alignment;
        public int fontSize;
        public GUIStyleState normal = new GUIStyleState();
    }

    public static class GUI
    {
        public static void Label(Rect position, string text, GUIStyle style) => Host.Labels.Add(text);
    }
}
