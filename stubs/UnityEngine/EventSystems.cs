// Stand-in for UnityEngine.EventSystems (Unity is not part of this project): event data, handler interfaces, EventTrigger, ExecuteEvents and an EventSystem that asks its raycasters.
using System;
using System.Collections.Generic;
using UnityEngine.Events;

namespace UnityEngine.EventSystems
{
    public interface IEventSystemHandler { }
    public interface IPointerDownHandler : IEventSystemHandler { void OnPointerDown(PointerEventData eventData); }
    public interface IPointerUpHandler : IEventSystemHandler { void OnPointerUp(PointerEventData eventData); }
    public interface IPointerClickHandler : IEventSystemHandler { void OnPointerClick(PointerEventData eventData); }
    public interface IPointerEnterHandler : IEventSystemHandler { void OnPointerEnter(PointerEventData eventData); }
    public interface IPointerExitHandler : IEventSystemHandler { void OnPointerExit(PointerEventData eventData); }
    public interface IBeginDragHandler : IEventSystemHandler { void OnBeginDrag(PointerEventData eventData); }
    /// <summary>
    /// No OnDrag here, unlike Unity's IDragHandler, so no drag moves reach any handler.
    /// </summary>
    public interface IDragHandler : IEventSystemHandler { }
    public interface IEndDragHandler : IEventSystemHandler { void OnEndDrag(PointerEventData eventData); }

    public abstract class UIBehaviour : MonoBehaviour
    {
        public virtual bool IsActive() { return isActiveAndEnabled; }
    }

    public abstract class AbstractEventData { }

    public class BaseEventData : AbstractEventData
    {
        /// <summary>
        /// The argument is dropped in this stub; Unity keeps it so the data can reach the input
        /// module and the selected object.
        /// </summary>
        public BaseEventData(EventSystem eventSystem) { }
    }

    public class PointerEventData : BaseEventData
    {
        public enum InputButton
        {
            Left = 0,
            Right = 1,
            Middle = 2,
        }

        public PointerEventData(EventSystem eventSystem) : base(eventSystem) { }

        public Vector2 position { get; set; }
        public Vector2 pressPosition { get; set; }
        public InputButton button { get; set; }
    }

    public struct RaycastResult
    {
        public GameObject gameObject;
        public BaseRaycaster module;
        public float index;
        public int depth;
        public Vector2 screenPosition;
    }

    /// <summary>Raycasters register themselves while enabled; EventSystem.RaycastAll asks each.</summary>
    public abstract class BaseRaycaster : UIBehaviour
    {
        internal static readonly List<BaseRaycaster> active = new List<BaseRaycaster>();

        public abstract void Raycast(PointerEventData eventData, List<RaycastResult> resultAppendList);
        public abstract Camera eventCamera { get; }

        protected virtual void OnEnable() { if (!active.Contains(this)) active.Add(this); }
        protected virtual void OnDisable() { active.Remove(this); }
    }

    public class EventSystem : UIBehaviour
    {
        static readonly List<EventSystem> systems = new List<EventSystem>();
        GameObject selected;

        /// <summary>The most recently enabled EventSystem.</summary>
        public static EventSystem current
        {
            // Unity returns the first system in its list, and its setter only moves a system
            // already listed to the front; this stub appends any non-null value.
            get { return systems.Count > 0 ? systems[systems.Count - 1] : null; }
            set { if (value == null) return; systems.Remove(value); systems.Add(value); }
        }

        /// <summary>
        /// Nothing in this stub assigns the field, so this is always null, unlike Unity, where
        /// SetSelectedGameObject sets it.
        /// </summary>
        public GameObject currentSelectedGameObject { get { return selected; } }

        /// <summary>Whether a raycast at the mouse position hits a UI object (one pointer: the mouse).</summary>
        public bool IsPointerOverGameObject()
        {
            // Unity asks the input module for the pointer state it last processed instead of
            // raycasting afresh here.
            PointerEventData data = new PointerEventData(this);
            data.position = Input.mousePosition;
            List<RaycastResult> hits = new List<RaycastResult>();
            RaycastAll(data, hits);
            return hits.Count > 0;
        }

        public void RaycastAll(PointerEventData eventData, List<RaycastResult> raycastResults)
        {
            // Hits keep raycaster order here; Unity sorts them after gathering, so the first hit
            // can differ.
            raycastResults.Clear();
            foreach (BaseRaycaster r in BaseRaycaster.active.ToArray())
                if (r != null && r.IsActive()) r.Raycast(eventData, raycastResults);
        }

        protected virtual void OnEnable() { systems.Remove(this); systems.Add(this); }
        protected virtual void OnDisable() { systems.Remove(this); }
    }

    public enum EventTriggerType
    {
        PointerEnter = 0,
        PointerExit = 1,
        PointerDown = 2,
        PointerUp = 3,
        PointerClick = 4,
        Drag = 5,
        Drop = 6,
        Scroll = 7,
        UpdateSelected = 8,
        Select = 9,
        Deselect = 10,
        Move = 11,
        InitializePotentialDrag = 12,
        BeginDrag = 13,
        EndDrag = 14,
        Submit = 15,
        Cancel = 16,
    }

    /// <summary>
    /// Unity's EventTrigger also handles drag, drop, scroll, select, deselect, move, submit, cancel
    /// and potential drag, so entries of those types never run in this stub.
    /// </summary>
    public class EventTrigger : MonoBehaviour, IPointerEnterHandler, IPointerExitHandler, IPointerDownHandler, IPointerUpHandler,
        IPointerClickHandler, IBeginDragHandler, IDragHandler, IEndDragHandler
    {
        [Serializable]
        public class TriggerEvent : UnityEvent<BaseEventData> { }

        [Serializable]
        public class Entry
        {
            public EventTriggerType eventID = EventTriggerType.PointerClick;
            public TriggerEvent callback = new TriggerEvent();
        }

        [SerializeField]
        List<Entry> m_Delegates;

        public List<Entry> triggers
        {
            get { if (m_Delegates == null) m_Delegates = new List<Entry>(); return m_Delegates; }
            set { m_Delegates = value; }
        }

        void Execute(EventTriggerType id, BaseEventData eventData)
        {
            foreach (Entry e in triggers.ToArray())
                if (e.eventID == id && e.callback != null) e.callback.Invoke(eventData);
        }

        public virtual void OnPointerEnter(PointerEventData eventData) { Execute(EventTriggerType.PointerEnter, eventData); }
        public virtual void OnPointerExit(PointerEventData eventData) { Execute(EventTriggerType.PointerExit, eventData); }
        public virtual void OnPointerDown(PointerEventData eventData) { Execute(EventTriggerType.PointerDown, eventData); }
        public virtual void OnPointerUp(PointerEventData eventData) { Execute(EventTriggerType.PointerUp, eventData); }
        public virtual void OnPointerClick(PointerEventData eventData) { Execute(EventTriggerType.PointerClick, eventData); }
        public virtual void OnBeginDrag(PointerEventData eventData) { Execute(EventTriggerType.BeginDrag, eventData); }
        public virtual void OnEndDrag(PointerEventData eventData) { Execute(EventTriggerType.EndDrag, eventData); }
    }

    /// <summary>How a test or the Player clicks: Execute runs every enabled component on the target implementing T.</summary>
    public static class ExecuteEvents
    {
        public delegate void EventFunction<T1>(T1 handler, BaseEventData eventData);

        public static T ValidateEventData<T>(BaseEventData data) where T : class
        {
            T t = data as T;
            if (t == null) throw new ArgumentException(string.Format("Invalid type: {0} passed to event expecting {1}", data == null ? "null" : data.GetType().Name, typeof(T).Name));
            return t;
        }

        public static EventFunction<IPointerDownHandler> pointerDownHandler { get { return (h, d) => h.OnPointerDown(ValidateEventData<PointerEventData>(d)); } }
        public static EventFunction<IPointerUpHandler> pointerUpHandler { get { return (h, d) => h.OnPointerUp(ValidateEventData<PointerEventData>(d)); } }
        public static EventFunction<IPointerClickHandler> pointerClickHandler { get { return (h, d) => h.OnPointerClick(ValidateEventData<PointerEventData>(d)); } }

        /// <summary>True when at least one handler ran. Exceptions are logged, as in Unity.</summary>
        public static bool Execute<T>(GameObject target, BaseEventData eventData, EventFunction<T> functor) where T : IEventSystemHandler
        {
            if (target == null) return false;
            List<T> handlers = new List<T>();
            foreach (Component c in target.GetComponents<Component>())
            {
                if (!(c is T)) continue;
                Behaviour b = c as Behaviour;
                if (b != null && !b.isActiveAndEnabled) continue;
                handlers.Add((T)(object)c);
            }
            foreach (T h in handlers)
            {
                try
                {
                    functor(h, eventData);
                }
                catch (Exception e)
                {
                    Debug.LogException(e);
                }
            }
            return handlers.Count > 0;
        }
    }
}
