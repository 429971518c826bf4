/*
 * Every pointer entry reads isDispose and isEnable() at the moment it fires, so disabling or
 * disposing a component silences its mouse events without removing any entry. Listeners live in a
 * private SandyEventDispatcher. dispatchEvent fills in the target when the caller left it empty.
 * Dispose empties both the listener table and the EventTrigger's entry list, and OnDestroy calls
 * it. The rest are small helpers: rectangle geometry, Graphic color and raycast access, and
 * swapping the grey image materials.
 */
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;

/// <summary>
/// Base of the UI components: its own event listeners; listening for a mouse event (click, down,
/// up, drag) adds the EventTrigger entries that dispatch it. myAwake runs once, from Awake or from
/// the first setter that needs the component set up.
/// </summary>
public class SandyComponent : SandyMonoBehaviour
{
    public static bool flag_11 = false;

    /// <summary>
    /// Only set here; subclasses such as SandyCheckBox test it first, so the repeated myAwake calls
    /// from Awake, Start and setters do their setup once.
    /// </summary>
    protected bool _myAwake;
    /// <summary>
    /// Shared by every pointer entry of this component; filled lazily by addEventTrigger.
    /// </summary>
    protected EventTrigger _eventTrigger;
    protected bool _selected;
    protected bool _enabled = true;
    /// <summary>
    /// Once true, pointer entries stop dispatching and Dispose returns at once.
    /// </summary>
    public bool isDispose;

    readonly SandyEventDispatcher events = new SandyEventDispatcher();
    /// <summary>
    /// One flag per pointer kind keeps EventTrigger entries from being added twice; a second entry
    /// would dispatch the same event twice per pointer action.
    /// </summary>
    bool clickCreated;
    bool downCreated;
    bool upCreated;
    bool dragCreated;

    protected virtual void Awake()
    {
        myAwake();
    }

    /// <summary>
    /// startMono runs only while started is false.
    /// </summary>
    public virtual void Start()
    {
        myAwake();
        if (!started)
        {
            startMono();
        }
    }

    protected virtual void myAwake()
    {
        _myAwake = true;
    }

    /// <summary>The sign of the popup this component sits in, or empty outside a popup.</summary>
    public string bindPop
    {
        get
        {
            // GetComponentInParent also checks this object and looks the popup up on every read.
            SandyPopupwin p = GetComponentInParent<SandyPopupwin>();
            if (p == null || p.popData == null)
            {
                return string.Empty;
            }
            return p.popData.popSign;
        }
    }

    public bool raycastTarget
    {
        get
        {
            Graphic g = GetComponent<Graphic>();
            return g != null && g.raycastTarget;
        }
        set
        {
            Graphic g = GetComponent<Graphic>();
            if (g != null)
            {
                g.raycastTarget = value;
            }
        }
    }

    /// <summary>
    /// Event names with no pointer mapping are only registered; the four mouse kinds also get their
    /// trigger entries.
    /// </summary>
    public virtual void addEventListener(string evtName, SandyEvent.EventCallback callback, string sign = "")
    {
        events.add(evtName, callback, sign);
        _callMouseEvt(evtName);
    }

    public virtual void addEventListener(string evtName, int callback, string sign = "")
    {
        events.add(evtName, callback, sign);
        _callMouseEvt(evtName);
    }

    public virtual void removeEventListener(string evtName, SandyEvent.EventCallback callback, string sign = "")
    {
        // The EventTrigger entries stay; afterwards they dispatch to whatever listeners remain,
        // possibly none.
        events.remove(evtName, callback, sign);
    }

    public virtual void removeEventListener(string evtName, int callback, string sign = "")
    {
        events.remove(evtName, callback, sign);
    }

    public void dispatchEvent(SandyEvent evt)
    {
        // An event that arrives with a target already set keeps it.
        if (evt.target == null)
        {
            evt.target = this;
        }
        events.dispatch(evt);
    }

    /// <summary>Makes sure the pointer entries behind a mouse event exist.</summary>
    protected virtual void _callMouseEvt(string evtName)
    {
        if (evtName == SandyEventEnum.onClickEvent)
        {
            createClickEvent();
        }
        else if (evtName == SandyEventEnum.onMouseDownEvent)
        {
            createMouseDownHandle();
        }
        else if (evtName == SandyEventEnum.onMouseUpEvent)
        {
            createMouseUpHandle();
        }
        else if (evtName == SandyEventEnum.onDragStart || evtName == SandyEventEnum.onDragDropMove || evtName == SandyEventEnum.onDragDropRelease)
        {
            // All three drag names share one creator, so listening for any of them installs
            // entries for all three.
            createDragEvent();
        }
    }

    protected virtual void createClickEvent()
    {
        if (clickCreated) return;
        clickCreated = true;
        addPointerEvent(EventTriggerType.PointerClick, SandyEventEnum.onClickEvent);
    }

    protected virtual void createMouseDownHandle()
    {
        if (downCreated) return;
        downCreated = true;
        addPointerEvent(EventTriggerType.PointerDown, SandyEventEnum.onMouseDownEvent);
    }

    protected virtual void createMouseUpHandle()
    {
        if (upCreated) return;
        upCreated = true;
        addPointerEvent(EventTriggerType.PointerUp, SandyEventEnum.onMouseUpEvent);
    }

    void createDragEvent()
    {
        if (dragCreated) return;
        dragCreated = true;
        addPointerEvent(EventTriggerType.BeginDrag, SandyEventEnum.onDragStart);
        addPointerEvent(EventTriggerType.Drag, SandyEventEnum.onDragDropMove);
        addPointerEvent(EventTriggerType.EndDrag, SandyEventEnum.onDragDropRelease);
    }

    /// <summary>An entry that dispatches evtName, with the pointer data as data, while enabled.</summary>
    void addPointerEvent(EventTriggerType type, string evtName)
    {
        // _addCallback reads _eventTrigger directly, so it has to exist first.
        addEventTrigger();
        _addCallback(new EventTrigger.Entry(), type, (BaseEventData d) =>
        {
            // Checked when fired, not when added: setEnabled(false) mutes the entry until enabled
            // again.
            if (isDispose || !isEnable()) return;
            SandyEvent e = new SandyEvent(evtName, d);
            e.target = this;
            dispatchEvent(e);
        });
    }

    public void addEventTrigger()
    {
        if (_eventTrigger != null) return;
        // An EventTrigger already on the object is reused, so entries set up in the editor stay
        // next to the added ones.
        _eventTrigger = GetComponent<EventTrigger>();
        if (_eventTrigger == null)
        {
            _eventTrigger = gameObject.AddComponent<EventTrigger>();
        }
    }

    protected void _addCallback(EventTrigger.Entry entry, EventTriggerType type, UnityEngine.Events.UnityAction<BaseEventData> callback)
    {
        entry.eventID = type;
        entry.callback.AddListener(callback);
        // Requires _eventTrigger to be non-null; callers run addEventTrigger first.
        _eventTrigger.triggers.Add(entry);
    }

    public virtual void setSelected(bool b)
    {
        // Only stores the state; subclasses such as SandyCheckBox override it to update their
        // view.
        _selected = b;
    }

    public virtual void setEnabled(bool b)
    {
        _enabled = b;
    }

    public virtual bool isEnable()
    {
        return _enabled;
    }

    public virtual void setColor(Color32 color)
    {
        Graphic g = GetComponent<Graphic>();
        if (g != null)
        {
            g.color = color;
        }
    }

    /// <summary>Without a sprite the image goes back to the default material.</summary>
    protected void _checkImageSpriteEmptyUseMaterial(Image img)
    {
        if (img != null && img.sprite == null)
        {
            img.material = null;
        }
    }

    /// <summary>A grey image takes the ETC1 grey material when its sprite has a separate alpha texture.</summary>
    protected void _checkMaterialKeyword(Image img)
    {
        if (img == null || img.material == null) return;
        Material gray = UIMaterialManager.instance.getMaterialUIGray();
        Material grayEtc1 = UIMaterialManager.instance.getMaterialUIGrayETC1();
        // Only images already on one of the two grey materials are touched; any other material is
        // left alone.
        if (img.material != gray && img.material != grayEtc1) return;
        // A sprite with a separate alpha texture needs the ETC1 variant, otherwise the plain grey
        // one.
        bool etc1 = img.sprite != null && img.sprite.associatedAlphaSplitTexture != null;
        img.material = etc1 ? grayEtc1 : gray;
    }

    /// <summary>The RectTransform's rect in its parent's space.</summary>
    public Rect getRectInParent()
    {
        RectTransform rt = transform as RectTransform;
        if (rt == null) return new Rect();
        Rect r = rt.rect;
        Vector3 p = rt.localPosition;
        // rect is relative to the pivot: width 100, centered pivot, localPosition x 10 gives x =
        // 10 + (-50) = -40. Rotation and scale are ignored.
        return new Rect(p.x + r.x, p.y + r.y, r.width, r.height);
    }

    public Rect getRectInWorld()
    {
        RectTransform rt = transform as RectTransform;
        if (rt == null) return new Rect();
        Rect r = rt.rect;
        // Only the min and max corners are transformed, so under rotation the result spans those
        // two points rather than the full bounds.
        Vector3 min = rt.TransformPoint(new Vector3(r.xMin, r.yMin, 0));
        Vector3 max = rt.TransformPoint(new Vector3(r.xMax, r.yMax, 0));
        return new Rect(min.x, min.y, max.x - min.x, max.y - min.y);
    }

    /// <summary>Drops the listeners and the pointer entries; the object itself stays.</summary>
    public virtual void Dispose()
    {
        if (isDispose) return;
        isDispose = true;
        events.removeAll();
        if (_eventTrigger != null)
        {
            // Clears every entry, including ones not added by this class.
            _eventTrigger.triggers.Clear();
        }
    }

    public override void OnDestroy()
    {
        // Disposes before the base class tears down.
        Dispose();
        base.OnDestroy();
    }
}
