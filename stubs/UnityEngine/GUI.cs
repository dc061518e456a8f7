// Stand-in for Unity's immediate-mode GUI (GUI, GUISkin, GUIStyle, Event), which cannot be had
// here. A text field shows what was last typed with the console player's "type" command.
namespace UnityEngine {
    public class GUIStyleState { }

    public class GUIStyle {
        public int fontSize { get; set; }
        public GUIStyleState active { get; } = new GUIStyleState();
    }

    public class GUISkin : Object {
        public GUIStyle textField { get; } = new GUIStyle();
    }

    public class GUI {
        private static readonly GUISkin defaultSkin = new GUISkin();
        internal static string typed;
        // The text field drawn in the last frame, shown by the console player's screen listing.
        internal static string shownField;

        public static GUISkin skin { get { return defaultSkin; } }

        public static string TextField(Rect position, string text, int maxLength) {
            if (typed != null) {
                text = typed.Length > maxLength ? typed.Substring(0, maxLength) : typed;
                typed = null;
            }
            shownField = text;
            return text;
        }
    }

    public sealed class Event {
        private static readonly Event none = new Event();
        public static Event current { get { return none; } }
        public bool isMouse { get { return false; } }
    }
}
