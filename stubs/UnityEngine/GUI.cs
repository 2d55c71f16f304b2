// Stand-in for Unity's engine: the immediate-mode GUI. Nothing is drawn: each frame's labels,
// textures and buttons are kept in Host.gui, and buttons answer the host's touches.
using System.Collections.Generic;

namespace UnityEngine
{
    public class GUIStyle
    {
        public static GUIStyle none { get; } = new GUIStyle();
    }

    public class GUISkin : Object { }

    public enum ScaleMode { ScaleToFit }

    public static class GUI
    {
        public static Matrix4x4 matrix { get; set; }
        public static GUISkin skin { get; set; }

        public static bool Button(Rect position, Texture image, GUIStyle style) => Host.Control("Button", image?.name, position, false);
        public static bool Button(Rect position, string text) => Host.Control("Button", text, position, false);
        public static bool RepeatButton(Rect position, Texture image, GUIStyle style) => Host.Control("RepeatButton", image?.name, position, true);
        public static void DrawTexture(Rect position, Texture image, ScaleMode scaleMode) => Host.Control("Texture", image?.name, position, false);
        public static void Label(Rect position, string text) => Host.Control("Label", text, position, false);
    }

    // Rows of one fixed height, one under another from the area's top-left corner.
    public static class GUILayout
    {
        internal const float RowHeight = 30;
        internal static readonly Stack<(Rect area, float next)> areas = new Stack<(Rect, float)>();

        public static void BeginArea(Rect screenRect)
        {
            var o = Host.Origin();
            areas.Push((new Rect(o.x + screenRect.x, o.y + screenRect.y, screenRect.width, screenRect.height), 0));
        }

        public static void EndArea() => areas.Pop();

        static Rect Row()
        {
            var (area, next) = areas.Pop();
            areas.Push((area, next + RowHeight));
            return new Rect(0, next, area.width, RowHeight);
        }

        public static void Label(string text) => GUI.Label(Row(), text);
        public static bool Button(string text) => GUI.Button(Row(), text);
    }
}
