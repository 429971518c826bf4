/*
 * Lets code handle UI pointer, selection and move events through delegate fields instead of
 * subclassing: the EventSystem calls the handler interface methods on this component, and each
 * passes its GameObject and event data to the matching delegate.
 */
using UnityEngine;
using UnityEngine.EventSystems;

/// <summary>
/// Forwards the pointer, selection and move events of its GameObject to delegates, which Lua sets
/// through the UIEventListener delegate factories.
/// </summary>
public class UIEventListener : MonoBehaviour, IPointerClickHandler, IPointerDownHandler, IPointerUpHandler,
    IPointerEnterHandler, IPointerExitHandler, ISelectHandler, IDeselectHandler, IMoveHandler
{
    public delegate void BaseEvtDelegate(GameObject go, BaseEventData eventData);
    public delegate void BaseEvtDelegateInt(GameObject go, BaseEventData eventData, int value);
    public delegate void PointerEvtDelegate(GameObject go, PointerEventData eventData);
    public delegate void AxisEvtDelegate(GameObject go, AxisEventData eventData);

    /// <summary>
    /// Public delegate fields: assigning with = replaces any earlier handler, while += adds one to
    /// the chain.
    /// </summary>
    public PointerEvtDelegate onClick;
    public PointerEvtDelegate onDown;
    public PointerEvtDelegate onUp;
    public PointerEvtDelegate onEnter;
    public PointerEvtDelegate onExit;
    /// <summary>
    /// Select and deselect receive plain BaseEventData; move gets AxisEventData with the direction.
    /// </summary>
    public BaseEvtDelegate onSelect;
    public BaseEvtDelegate onDeselect;
    public AxisEvtDelegate onMove;

    /// <summary>
    /// The listener on go, added on first use.
    /// </summary>
    public static UIEventListener Get(GameObject go)
    {
        // Looking up the component first keeps to one listener per object, so repeated Get calls
        // share the same delegates.
        UIEventListener listener = go.GetComponent<UIEventListener>();
        if (listener == null)
        {
            listener = go.AddComponent<UIEventListener>();
        }
        return listener;
    }

    /// <summary>
    /// Each handler skips a null delegate, so events with no handler set are ignored rather than
    /// throwing.
    /// </summary>
    public void OnPointerClick(PointerEventData eventData) { if (onClick != null) onClick(gameObject, eventData); }
    public void OnPointerDown(PointerEventData eventData) { if (onDown != null) onDown(gameObject, eventData); }
    public void OnPointerUp(PointerEventData eventData) { if (onUp != null) onUp(gameObject, eventData); }
    public void OnPointerEnter(PointerEventData eventData) { if (onEnter != null) onEnter(gameObject, eventData); }
    public void OnPointerExit(PointerEventData eventData) { if (onExit != null) onExit(gameObject, eventData); }
    public void OnSelect(BaseEventData eventData) { if (onSelect != null) onSelect(gameObject, eventData); }
    public void OnDeselect(BaseEventData eventData) { if (onDeselect != null) onDeselect(gameObject, eventData); }
    public void OnMove(AxisEventData eventData) { if (onMove != null) onMove(gameObject, eventData); }
}
