// Stand-in for Unity's UI, event system and events (UnityEngine.UI, UnityEngine.EventSystems,
// UnityEngine.Events), which cannot be had here. Widgets only hold what they show; the console
// player (Player.cs) lists them and presses buttons.
using System.Collections.Generic;

namespace UnityEngine.Events {
    public delegate void UnityAction();

    public class UnityEvent {
        private readonly List<UnityAction> listeners = new List<UnityAction>();
        public void AddListener(UnityAction call) { listeners.Add(call); }
        public void Invoke() { foreach (UnityAction call in listeners.ToArray()) call(); }
    }
}

namespace UnityEngine.UI {
    /// <summary>
    /// The scaling settings are only stored in this stub; nothing reads them, whereas Unity's
    /// CanvasScaler resizes the canvas from them.
    /// </summary>
    public class CanvasScaler : Behaviour {
        public enum ScaleMode { ConstantPixelSize, ScaleWithScreenSize }
        public ScaleMode uiScaleMode { get; set; }
        public Vector2 referenceResolution { get; set; }
    }

    public class GraphicRaycaster : Behaviour { }

    public class Graphic : Behaviour {
        public Color color { get; set; } = Color.white;
    }

    public class Text : Graphic {
        public string text { get; set; }
        public Font font { get; set; }
        public int fontSize { get; set; }
        public TextAnchor alignment { get; set; }
    }

    public class Image : Graphic {
        public Sprite sprite { get; set; }
    }

    public class RawImage : Graphic {
        public Texture texture { get; set; }
    }

    public class Button : Behaviour {
        public class ButtonClickedEvent : UnityEngine.Events.UnityEvent { }
        public ButtonClickedEvent onClick { get; } = new ButtonClickedEvent();
    }
}

namespace UnityEngine.EventSystems {
    public class EventSystem : Behaviour {
        public bool sendNavigationEvents { get; set; }
        public int pixelDragThreshold { get; set; }
    }

    public class StandaloneInputModule : Behaviour {
        public string horizontalAxis { get; set; }
        public string verticalAxis { get; set; }
    }
}
