// Stand-in for the Unity engine's GUI (UnityEngine): GUI textures and texts, immediate-mode GUI
// and the assets they use. Nothing is rendered; the labels drawn in the repaint pass are kept in
// Engine.Labels so the host and the tests can read what is on screen.
using System.Collections.Generic;
using N = System.Numerics;

namespace UnityEngine
{
    public class Texture : Object { }

    public class Texture2D : Texture { }

    public class Font : Object { }

    public class Material : Object
    {
        internal readonly Dictionary<string, Vector2> offsets = new Dictionary<string, Vector2>();

        public void SetTextureOffset(string propertyName, Vector2 offset)
        {
            offsets[propertyName] = offset;
            Engine.OffsetSet(this);
        }

        public Vector2 GetTextureOffset(string propertyName)
        {
            Vector2 offset;
            return offsets.TryGetValue(propertyName, out offset) ? offset : Vector2.zero;
        }
    }

    public abstract class GUIElement : Behaviour
    {
        public abstract Rect GetScreenRect();

        public bool HitTest(Vector3 screenPosition) { return GetScreenRect().Contains(screenPosition); }
    }

    public class GUITexture : GUIElement
    {
        public Texture texture;
        public Color color = new Color(0.5f, 0.5f, 0.5f, 0.5f);
        public Rect pixelInset;

        /// <summary>The position is in viewport units and the inset in pixels.</summary>
        public override Rect GetScreenRect()
        {
            Vector3 p = transform.position;
            return new Rect(p.x * Screen.width + pixelInset.x, p.y * Screen.height + pixelInset.y, pixelInset.width, pixelInset.height);
        }
    }

    public class GUIText : GUIElement
    {
        public string text = "";
        public int fontSize;
        public Vector2 pixelOffset;

        public override Rect GetScreenRect()
        {
            Vector3 p = transform.position;
            return new Rect(p.x * Screen.width + pixelOffset.x, p.y * Screen.height + pixelOffset.y, 0, 0);
        }
    }

    public class GUIStyle
    {
        public int fontSize;
    }

    public class GUISkin : Object
    {
        public GUIStyle label = new GUIStyle();
        public GUIStyle box = new GUIStyle();
    }

    public enum EventType { MouseDown, MouseUp, Repaint, Layout }

    /// <summary>The GUI event OnGUI is running for; null outside OnGUI.</summary>
    public class Event
    {
        public static Event current { get; internal set; }
        public EventType type { get; internal set; }
    }

    public static class GUI
    {
        public static GUISkin skin { get; set; }
        public static Color color { get; set; }
        public static Matrix4x4 matrix { get; set; }

        internal static void BeginCall()
        {
            skin = null;
            color = Color.white;
            matrix = Matrix4x4.identity;
        }

        public static void Label(Rect position, string text)
        {
            if (Event.current.type == EventType.Repaint) Engine.Labels.Add(text);
        }

        /// <summary>The renderer is not rebuilt: drawing a texture shows nothing.</summary>
        public static void DrawTexture(Rect position, Texture image) { }

        /// <summary>Follows the mouse while it is held inside the rect; GUI y runs downwards.</summary>
        public static float VerticalSlider(Rect position, float value, float topValue, float bottomValue)
        {
            Vector2 mouse;
            if (!Held(position, out mouse)) return value;
            return topValue + (bottomValue - topValue) * (mouse.y - position.y) / position.height;
        }

        public static float HorizontalScrollbar(Rect position, float value, float size, float leftValue, float rightValue)
        {
            Vector2 mouse;
            if (!Held(position, out mouse)) return value;
            float picked = leftValue + (rightValue - leftValue) * (mouse.x - position.x) / position.width;
            return Mathf.Clamp(picked, leftValue, rightValue - size);
        }

        static bool Held(Rect position, out Vector2 mouse)
        {
            mouse = new Vector2(Input.mousePosition.x, Screen.height - Input.mousePosition.y);
            return Input.GetMouseButton(0) && position.Contains(mouse);
        }
    }

    public static class GUIUtility
    {
        public static void RotateAroundPivot(float angle, Vector2 pivotPoint)
        {
            var pivot = new N.Vector3(pivotPoint.x, pivotPoint.y, 0);
            GUI.matrix = new Matrix4x4(GUI.matrix.value * N.Matrix4x4.CreateTranslation(-pivot)
                * N.Matrix4x4.CreateRotationZ(angle * Mathf.Deg2Rad) * N.Matrix4x4.CreateTranslation(pivot));
        }
    }
}
