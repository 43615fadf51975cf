// Stand-in for Unity's UI components (UnityEngine.UI) and its EventSystems namespace: plain
// components holding the values the game's scripts set and read. Not Unity's code.
using UnityEngine;

namespace UnityEngine.UI
{
    public class Graphic : MonoBehaviour
    {
        public Color color { get; set; } = new Color(1, 1, 1, 1);
        public bool raycastTarget { get; set; } = true;
    }

    public class Text : Graphic
    {
        public string text { get; set; } = "";
    }

    public class Image : Graphic
    {
        public Sprite sprite { get; set; }
    }

    public class Button : MonoBehaviour { }

    public class Slider : MonoBehaviour
    {
        public float value { get; set; }
    }

    public class Toggle : MonoBehaviour
    {
        public bool isOn { get; set; }
    }
}

namespace UnityEngine.EventSystems
{
    // Present so that a script's using of this namespace resolves; nothing here is called.
    public class EventSystem : MonoBehaviour { }
}
