// Stand-in for the Unity engine's screen, touch input and immediate-mode GUI: nothing is drawn.
// DrawTexture, Label and Box keep the textures of the last OnGUI pass in GUI.drawn; GUI.Button is
// true when the host's click of the frame lies in its rect (the first such button takes it);
// GUITexture.HitTest checks its pixelInset.
using System.Collections.Generic;

namespace UnityEngine
{
    public enum ScreenOrientation { Unknown, LandscapeLeft }

    public static class Screen
    {
        public static int width = 1280;
        public static int height = 720;
        public static ScreenOrientation orientation;
    }

    public enum TouchPhase { Began, Moved, Stationary, Ended, Canceled }

    public struct Touch
    {
        public int fingerId;
        public Vector2 position;
        public TouchPhase phase;
    }

    public static class Input
    {
        public static Touch[] touches = new Touch[0];
    }

    public class GUIStyle { }

    public class GUISkin
    {
        public GUIStyle label = new GUIStyle();
    }

    public static class GUI
    {
        public static readonly List<Texture> drawn = new List<Texture>();
        internal static Vector2? click;
        public static Color backgroundColor;
        public static Matrix4x4 matrix;
        public static GUISkin skin = new GUISkin();

        public static void DrawTexture(Rect position, Texture image)
        {
            drawn.Add(image);
        }

        public static void Label(Rect position, Texture image)
        {
            drawn.Add(image);
        }

        public static void Box(Rect position, string text) { }

        public static void Box(Rect position, Texture image, GUIStyle style)
        {
            drawn.Add(image);
        }

        // The first button that holds the click takes it: the later ones in the frame do not see it.
        public static bool Button(Rect position, string text)
        {
            if (!click.HasValue || !position.Contains(click.Value)) return false;
            click = null;
            return true;
        }
    }

    public static class GUIUtility
    {
        public static void RotateAroundPivot(float angle, Vector2 pivotPoint) { }
    }

    public class GUIText : Component
    {
        public string text;
        public int fontSize;
        public Vector2 pixelOffset;
        public Color color = Color.white;
    }

    public class GUITexture : Component
    {
        public Rect pixelInset;

        public bool HitTest(Vector2 screenPosition)
        {
            return pixelInset.Contains(screenPosition);
        }
    }
}
