// Stand-in for UnityEngine.UI's selectable states and layout values and UnityEngine's RectOffset and RectTransformUtility (Unity is not part of this project): values are kept; nothing is laid out or drawn.
namespace UnityEngine
{
    public static class RectTransformUtility
    {
        /// <summary>Whether the screen point falls in the rect's screen rectangle (through cam, or screen space itself without one).</summary>
        public static bool RectangleContainsScreenPoint(RectTransform rect, Vector2 screenPoint, Camera cam)
        {
            Rect r = rect.rect;
            Vector3 a = rect.TransformPoint(new Vector3(r.xMin, r.yMin, 0f));
            Vector3 b = rect.TransformPoint(new Vector3(r.xMax, r.yMax, 0f));
            if (cam != null) { a = cam.WorldToScreenPoint(a); b = cam.WorldToScreenPoint(b); }
            return screenPoint.x >= Mathf.Min(a.x, b.x) && screenPoint.x <= Mathf.Max(a.x, b.x)
                && screenPoint.y >= Mathf.Min(a.y, b.y) && screenPoint.y <= Mathf.Max(a.y, b.y);
        }
    }

    public class RectOffset { }
}

namespace UnityEngine.UI
{
    public struct ColorBlock
    {
        public Color normalColor { get; set; }
        public Color highlightedColor { get; set; }
        public Color pressedColor { get; set; }
        public Color disabledColor { get; set; }
        public float colorMultiplier { get; set; }
        public float fadeDuration { get; set; }

        public static ColorBlock defaultColorBlock
        {
            get
            {
                ColorBlock c = new ColorBlock();
                c.normalColor = Color.white;
                c.highlightedColor = new Color(0.96f, 0.96f, 0.96f, 1f);
                c.pressedColor = new Color(0.78f, 0.78f, 0.78f, 1f);
                c.disabledColor = new Color(0.78f, 0.78f, 0.78f, 0.5f);
                c.colorMultiplier = 1f;
                c.fadeDuration = 0.1f;
                return c;
            }
        }
    }

    public struct SpriteState
    {
        public Sprite highlightedSprite { get; set; }
        public Sprite pressedSprite { get; set; }
        public Sprite disabledSprite { get; set; }
    }

    public class LayoutElement : EventSystems.UIBehaviour
    {
        public float preferredHeight { get; set; } = -1f;
        public float flexibleHeight { get; set; } = -1f;
    }
}
