using System.Collections.Generic;
using UnityEngine;
using UnityEngine.EventSystems;

/// <summary>
/// Pointer state sampled once a frame (mouse button 0 or the first touch) and picking of the
/// object under the pointer.
/// </summary>
public class SandyInputManager
{
    public enum Dir
    {
        Right,
        Left,
        Top,
        Bottom,
    }

    static SandyInputManager _instance;
    public static SandyInputManager Instance()
    {
        if (_instance == null)
        {
            _instance = new SandyInputManager();
        }
        return _instance;
    }

    /// <summary>While false, the map drag ignores the pointer.</summary>
    public bool enabled = true;

    static bool leftDown;
    static bool leftDowning;

    public static void init()
    {
        Instance();
        Input.multiTouchEnabled = true;
    }

    /// <summary>Samples the pointer for this frame; called from SandyGame.Update.</summary>
    public static void onFrame()
    {
        if (Input.touchCount > 0)
        {
            TouchPhase phase = Input.GetTouch(0).phase;
            leftDown = phase == TouchPhase.Began;
            leftDowning = phase == TouchPhase.Moved || phase == TouchPhase.Stationary;
        }
        else
        {
            leftDown = Input.GetMouseButtonDown(0);
            leftDowning = !leftDown && Input.GetMouseButton(0);
        }
    }

    /// <summary>The pointer went down this frame.</summary>
    public static bool GetLeftMouseDown()
    {
        return leftDown;
    }

    /// <summary>The pointer is held down (after the frame it went down).</summary>
    public static bool GetLeftMouseDowning()
    {
        return leftDowning;
    }

    /// <summary>The UI object under the pointer, else the collider the main camera sees there, else null.</summary>
    public static GameObject OnePointColliderObject()
    {
        Vector3 pos = Input.touchCount > 0 ? (Vector3)Input.GetTouch(0).position : Input.mousePosition;
        if (EventSystem.current != null)
        {
            PointerEventData data = new PointerEventData(EventSystem.current);
            data.position = new Vector2(pos.x, pos.y);
            List<RaycastResult> results = new List<RaycastResult>();
            EventSystem.current.RaycastAll(data, results);
            if (results.Count > 0)
            {
                return results[0].gameObject;
            }
        }
        Camera cam = Camera.main;
        RaycastHit hit;
        if (cam != null && Physics.Raycast(cam.ScreenPointToRay(pos), out hit))
        {
            return hit.collider.gameObject;
        }
        return null;
    }
}
