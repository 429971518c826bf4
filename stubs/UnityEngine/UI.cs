// Stand-in for UnityEngine.UI and the canvas types of UnityEngine (Unity is not part of this project): components keep their state and invoke their events; nothing is drawn.
using System;
using System.Collections.Generic;
using UnityEngine.Events;
using UnityEngine.EventSystems;

namespace UnityEngine
{
    /// <summary>
    /// Holds canvas and UI component state in plain fields and properties. Setters clamp or
    /// normalise their values and invoke the matching UnityEvent only when the stored value
    /// changes. Button and Toggle react to left pointer clicks when the object is active and
    /// interactable, checking CanvasGroups up the parent chain. CanvasScaler's Update sizes a root
    /// overlay canvas to the screen each frame. GraphicRaycaster tests its Graphics against screen
    /// rects through RectTransformUtility to feed the event system.
    /// </summary>
    public enum RenderMode
    {
        ScreenSpaceOverlay = 0,
        ScreenSpaceCamera = 1,
        WorldSpace = 2,
    }

    public enum TextAnchor
    {
        UpperLeft = 0,
        UpperCenter = 1,
        UpperRight = 2,
        MiddleLeft = 3,
        MiddleCenter = 4,
        MiddleRight = 5,
        LowerLeft = 6,
        LowerCenter = 7,
        LowerRight = 8,
    }

    [RequireComponent(typeof(RectTransform))]
    public sealed class Canvas : Behaviour
    {
        public delegate void WillRenderCanvases();
        public RenderMode renderMode { get; set; }
        public Camera worldCamera { get; set; }
        public float scaleFactor { get; set; } = 1f;
        public bool overrideSorting { get; set; }
        public int sortingOrder { get; set; }
        public bool pixelPerfect { get; set; }
        public bool overridePixelPerfect { get; set; }
        public bool isRootCanvas { get { return transform.parent == null || transform.parent.GetComponentInParent<Canvas>() == null; } }
    }

    public sealed class CanvasGroup : Behaviour
    {
        public float alpha { get; set; } = 1f;
        public bool interactable { get; set; } = true;
        public bool ignoreParentGroups { get; set; }
    }
}

namespace UnityEngine.UI
{
    /// <summary>Only Clear is used.</summary>
    public class VertexHelper : IDisposable
    {
        public void Clear() { }
        public void Dispose() { }
    }

    [RequireComponent(typeof(RectTransform))]
    public abstract class Graphic : UIBehaviour
    {
        [SerializeField] Color m_Color = Color.white;
        [SerializeField] bool m_RaycastTarget = true;
        [SerializeField] Material m_Material;

        public virtual Color color { get { return m_Color; } set { m_Color = value; } }
        public virtual bool raycastTarget { get { return m_RaycastTarget; } set { m_RaycastTarget = value; } }
        public virtual Material material { get { return m_Material; } set { m_Material = value; } }
        public RectTransform rectTransform { get { return transform as RectTransform; } }
        public Canvas canvas { get { return gameObject.GetComponentInParent<Canvas>(); } }

        protected bool useLegacyMeshGeneration { get; set; }

        /// <summary>Nothing is drawn; the mesh is only built when asked for through this method.</summary>
        protected virtual void OnPopulateMesh(VertexHelper vh) { vh.Clear(); }

        /// <summary>
        /// This always accepts the point. Unity's version also asks any ICanvasRaycastFilter
        /// components on the object and its parents, such as masks, so a point they reject can
        /// still hit here.
        /// </summary>
        public virtual bool IsRaycastLocationValid(Vector2 screenPoint, Camera eventCamera) { return true; }

        public virtual void SetNativeSize() { }
    }

    public abstract class MaskableGraphic : Graphic { }

    public class Image : MaskableGraphic
    {
        public enum Type
        {
            Simple = 0,
            Sliced = 1,
            Tiled = 2,
            Filled = 3,
        }

        public enum FillMethod
        {
            Horizontal = 0,
            Vertical = 1,
            Radial90 = 2,
            Radial180 = 3,
            Radial360 = 4,
        }

        [SerializeField] Sprite m_Sprite;
        [SerializeField] float m_FillAmount = 1f;

        public Sprite sprite { get { return m_Sprite; } set { m_Sprite = value; } }
        public float fillAmount { get { return m_FillAmount; } set { m_FillAmount = Mathf.Clamp01(value); } }
        public Texture mainTexture { get { return m_Sprite != null ? m_Sprite.texture : null; } }

        public override void SetNativeSize()
        {
            if (m_Sprite != null && rectTransform != null) rectTransform.sizeDelta = new Vector2(m_Sprite.rect.width, m_Sprite.rect.height);
        }
    }

    public class RawImage : MaskableGraphic
    {
        [SerializeField] Texture m_Texture;
        [SerializeField] Rect m_UVRect = new Rect(0f, 0f, 1f, 1f);

        public Texture texture { get { return m_Texture; } set { m_Texture = value; } }
        public Rect uvRect { get { return m_UVRect; } set { m_UVRect = value; } }

        public override void SetNativeSize()
        {
            if (m_Texture != null && rectTransform != null) rectTransform.sizeDelta = new Vector2(m_Texture.width * m_UVRect.width, m_Texture.height * m_UVRect.height);
        }
    }

    public class Text : MaskableGraphic
    {
        [SerializeField] string m_Text = "";

        public virtual string text { get { return m_Text; } set { m_Text = value ?? ""; } }
        public int fontSize { get; set; } = 14;
        /// <summary>
        /// This is an estimate from the character count, not a measurement with the font as in
        /// Unity. For example, "Hello" at fontSize 14 gives 5 * 14 * 0.5 = 35.
        /// </summary>
        public float preferredWidth { get { return m_Text.Length * fontSize * 0.5f; } }
    }

    public class Selectable : UIBehaviour
    {
        [SerializeField] bool m_Interactable = true;

        public enum Transition
        {
            None = 0,
            ColorTint = 1,
            SpriteSwap = 2,
            Animation = 3,
        }

        [SerializeField] Graphic m_TargetGraphic;

        public bool interactable { get { return m_Interactable; } set { m_Interactable = value; } }
        /// <summary>Defaults to the Graphic on the same object, as Unity's Reset sets it in the editor.</summary>
        public Graphic targetGraphic { get { if (m_TargetGraphic == null) m_TargetGraphic = GetComponent<Graphic>(); return m_TargetGraphic; } set { m_TargetGraphic = value; } }
        public Image image { get { return targetGraphic as Image; } set { m_TargetGraphic = value; } }
        public Transition transition { get; set; } = Transition.ColorTint;
        public ColorBlock colors { get; set; } = ColorBlock.defaultColorBlock;
        public SpriteState spriteState { get; set; }

        public virtual bool IsInteractable()
        {
            for (Transform t = transform; t != null; t = t.parent)
            {
                CanvasGroup g = t.GetComponent<CanvasGroup>();
                if (g != null && g.enabled && !g.interactable) return false;
                if (g != null && g.ignoreParentGroups) break;
            }
            return m_Interactable;
        }
    }

    public class Button : Selectable, IPointerClickHandler
    {
        [Serializable]
        public class ButtonClickedEvent : UnityEvent { }

        [SerializeField] ButtonClickedEvent m_OnClick = new ButtonClickedEvent();

        public ButtonClickedEvent onClick { get { return m_OnClick; } set { m_OnClick = value; } }

        /// <summary>A left click on an active, interactable button invokes onClick.</summary>
        public virtual void OnPointerClick(PointerEventData eventData)
        {
            if (eventData.button != PointerEventData.InputButton.Left) return;
            if (!IsActive() || !IsInteractable()) return;
            m_OnClick.Invoke();
        }
    }

    public class Toggle : Selectable, IPointerClickHandler
    {
        [Serializable]
        public class ToggleEvent : UnityEvent<bool> { }

        [SerializeField] bool m_IsOn;
        public ToggleEvent onValueChanged = new ToggleEvent();

        public bool isOn
        {
            get { return m_IsOn; }
            set
            {
                if (m_IsOn == value) return;
                m_IsOn = value;
                onValueChanged.Invoke(value);
            }
        }

        public virtual void OnPointerClick(PointerEventData eventData)
        {
            if (eventData.button != PointerEventData.InputButton.Left) return;
            if (!IsActive() || !IsInteractable()) return;
            isOn = !isOn;
        }
    }

    public class Slider : Selectable
    {
        public enum Direction
        {
            LeftToRight = 0,
            RightToLeft = 1,
            BottomToTop = 2,
            TopToBottom = 3,
        }

        [Serializable]
        public class SliderEvent : UnityEvent<float> { }

        [SerializeField] float m_MinValue;
        [SerializeField] float m_MaxValue = 1f;
        [SerializeField] bool m_WholeNumbers;
        [SerializeField] float m_Value;
        [SerializeField] SliderEvent m_OnValueChanged = new SliderEvent();

        public float value { get { return m_WholeNumbers ? Mathf.Round(m_Value) : m_Value; } set { Set(value, true); } }

        public float normalizedValue
        {
            get { return Mathf.Approximately(m_MinValue, m_MaxValue) ? 0f : Mathf.InverseLerp(m_MinValue, m_MaxValue, value); }
            set { this.value = Mathf.Lerp(m_MinValue, m_MaxValue, value); }
        }

        void Set(float input, bool sendCallback)
        {
            float v = Mathf.Clamp(input, m_MinValue, m_MaxValue);
            if (m_WholeNumbers) v = Mathf.Round(v);
            if (m_Value == v) return;
            m_Value = v;
            if (sendCallback) m_OnValueChanged.Invoke(v);
        }
    }

    public class Dropdown : Selectable
    {
        [Serializable]
        public class OptionData
        {
            [SerializeField] string m_Text;

            public OptionData() { }

            public string text { get { return m_Text; } set { m_Text = value; } }
        }

        [Serializable]
        public class DropdownEvent : UnityEvent<int> { }

        [SerializeField] List<OptionData> m_Options = new List<OptionData>();
        [SerializeField] int m_Value;
        [SerializeField] DropdownEvent m_OnValueChanged = new DropdownEvent();

        public List<OptionData> options { get { return m_Options; } set { m_Options = value; } }

        public int value
        {
            get { return m_Value; }
            set
            {
                int v = Mathf.Clamp(value, 0, Math.Max(0, m_Options.Count - 1));
                if (m_Value == v) return;
                m_Value = v;
                m_OnValueChanged.Invoke(v);
            }
        }
    }

    public class InputField : Selectable
    {
        public delegate char OnValidateInput(string text, int charIndex, char addedChar);
        public enum ContentType { Standard = 0, IntegerNumber = 2, DecimalNumber = 3, Alphanumeric = 4, Password = 7 }
        [Serializable]
        public class SubmitEvent : UnityEvent<string> { }

        [Serializable]
        public class OnChangeEvent : UnityEvent<string> { }

        [SerializeField] string m_Text = "";
        [SerializeField] int m_CharacterLimit;
        [SerializeField] OnChangeEvent m_OnValueChanged = new OnChangeEvent();

        public Text textComponent { get; set; }

        public string text
        {
            get { return m_Text; }
            set
            {
                string v = value ?? "";
                if (m_CharacterLimit > 0 && v.Length > m_CharacterLimit) v = v.Substring(0, m_CharacterLimit);
                if (m_Text == v) return;
                m_Text = v;
                if (textComponent != null) textComponent.text = v;
                m_OnValueChanged.Invoke(v);
            }
        }
    }

    public class ScrollRect : UIBehaviour
    {
        [Serializable]
        public class ScrollRectEvent : UnityEvent<Vector2> { }

        [SerializeField] Vector2 m_NormalizedPosition;
        [SerializeField] ScrollRectEvent m_OnValueChanged = new ScrollRectEvent();

        public RectTransform content { get; set; }

        public Vector2 normalizedPosition
        {
            get { return m_NormalizedPosition; }
            set { if (m_NormalizedPosition == value) return; m_NormalizedPosition = value; m_OnValueChanged.Invoke(value); }
        }

        public float horizontalNormalizedPosition { get { return m_NormalizedPosition.x; } set { normalizedPosition = new Vector2(value, m_NormalizedPosition.y); } }
    }

    [RequireComponent(typeof(Canvas))]
    public class CanvasScaler : UIBehaviour
    {
        public enum ScaleMode
        {
            ConstantPixelSize = 0,
            ScaleWithScreenSize = 1,
            ConstantPhysicalSize = 2,
        }

        public enum ScreenMatchMode
        {
            MatchWidthOrHeight = 0,
            Expand = 1,
            Shrink = 2,
        }

        public ScaleMode uiScaleMode { get; set; }
        public Vector2 referenceResolution { get; set; } = new Vector2(800, 600);
        public float matchWidthOrHeight { get; set; }
        public float scaleFactor { get; set; } = 1f;

        // As Unity lays out a root overlay canvas: each frame its scale follows the screen (with
        // ScaleWithScreenSize, the width and height ratios to referenceResolution mixed in log space by
        // matchWidthOrHeight), and its RectTransform is the screen at that scale, centred on it.
        protected virtual void Update()
        {
            Canvas canvas = GetComponent<Canvas>();
            RectTransform rt = transform as RectTransform;
            if (canvas == null || rt == null || !canvas.isRootCanvas || canvas.renderMode != RenderMode.ScreenSpaceOverlay) return;
            // ConstantPhysicalSize falls through to the stored scaleFactor here, unlike Unity,
            // which works the scale out from Screen.dpi. Unity's Expand and Shrink screen match
            // modes are also not offered; only the matchWidthOrHeight blend is used.
            float scale = scaleFactor;
            if (uiScaleMode == ScaleMode.ScaleWithScreenSize)
                scale = Mathf.Exp(Mathf.Lerp(Mathf.Log(Screen.width / referenceResolution.x), Mathf.Log(Screen.height / referenceResolution.y), matchWidthOrHeight));
            canvas.scaleFactor = scale;
            rt.sizeDelta = new Vector2(Screen.width / scale, Screen.height / scale);
            rt.localScale = new Vector3(scale, scale, scale);
            rt.localPosition = new Vector3(Screen.width / 2f, Screen.height / 2f, 0f);
        }
    }

    /// <summary>Hits the active raycast-target Graphics of its canvas whose screen rect holds the point and that accept it (IsRaycastLocationValid), topmost (last in hierarchy order) first.</summary>
    [RequireComponent(typeof(Canvas))]
    public class GraphicRaycaster : BaseRaycaster
    {
        public override Camera eventCamera
        {
            get { Canvas c = GetComponent<Canvas>(); return c == null || c.renderMode == RenderMode.ScreenSpaceOverlay ? null : c.worldCamera; }
        }

        public override void Raycast(PointerEventData eventData, List<RaycastResult> resultAppendList)
        {
            Camera cam = eventCamera;
            Vector2 p = eventData.position;
            Graphic[] graphics = GetComponentsInChildren<Graphic>();
            for (int i = graphics.Length - 1; i >= 0; i--)
            {
                Graphic g = graphics[i];
                RectTransform rt = g.rectTransform;
                if (!g.isActiveAndEnabled || !g.raycastTarget || rt == null) continue;
                if (!RectTransformUtility.RectangleContainsScreenPoint(rt, p, cam) || !g.IsRaycastLocationValid(p, cam)) continue;
                RaycastResult hit = new RaycastResult();
                hit.gameObject = g.gameObject;
                hit.module = this;
                hit.index = resultAppendList.Count;
                // Depth here is the graphic's position in GetComponentsInChildren order, not
                // Unity's canvas draw depth. Unlike Unity's raycaster, distance, sortingLayer and
                // sortingOrder keep their default values.
                hit.depth = i;
                hit.screenPosition = p;
                resultAppendList.Add(hit);
            }
        }
    }
}
