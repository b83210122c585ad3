// Stand-in for the Unity engine's UI components (UnityEngine.UI), as plain data: nothing is drawn.
namespace UnityEngine.UI
{
    public class Text : Behaviour
    {
        public string text = "";
        public int fontSize = 14;
    }

    public class Image : Behaviour
    {
        public Sprite sprite;
        public Color32 color = new Color32(255, 255, 255, 255);
    }

    /// <summary>
    /// Made as a Unity UI button is: on an object with an Image and a CanvasRenderer.
    /// </summary>
    public class Button : Behaviour
    {
    }

    public class InputField : Behaviour
    {
        public string text = "";
    }
}
