// A stand-in for the Unity engine's UI components, with only the members the game's scripts call.
namespace UnityEngine.UI
{
    public class Text : Behaviour
    {
        public string text { get; set; } = "";
        public Color color { get; set; } = Color.white;
    }

    public class Image : Behaviour
    {
        public Sprite sprite { get; set; }
    }

    public class Slider : Behaviour
    {
        public float value { get; set; }
    }

    public class Button : Behaviour
    {
        public bool interactable { get; set; } = true;
    }

    public class ScrollRect : Behaviour
    {
        public bool vertical { get; set; } = true;
    }
}
