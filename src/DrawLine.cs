using UnityEngine;

/// <summary>
/// The trail drawing on SandyCore.trailObj: while the left mouse button is held, each new pointer
/// position becomes a point of its LineRenderer, in front of the trail camera. release wipes it.
/// </summary>
[RequireComponent(typeof(LineRenderer))]
public class DrawLine : MonoBehaviour
{
    public Camera cam;
    public float depth = 10f;

    private LineRenderer _line;
    private Vector3 _lastMouse;

    void Awake()
    {
        _line = GetComponent<LineRenderer>();
        if (_line == null)
        {
            _line = gameObject.AddComponent<LineRenderer>();
        }
        // A new LineRenderer holds two default points; the trail starts empty.
        _line.positionCount = 0;
    }

    void Update()
    {
        if (!Input.GetMouseButton(0))
        {
            return;
        }
        Vector3 mouse = Input.mousePosition;
        if (_line.positionCount > 0 && mouse == _lastMouse)
        {
            return;
        }
        _lastMouse = mouse;
        mouse.z = depth;
        Camera c = cam != null ? cam : Camera.main;
        Vector3 point = c != null ? c.ScreenToWorldPoint(mouse) : mouse;
        _line.positionCount = _line.positionCount + 1;
        _line.SetPosition(_line.positionCount - 1, point);
    }

    public void release()
    {
        if (_line != null)
        {
            _line.positionCount = 0;
        }
    }
}
