using UnityEngine;

/// <summary>
/// On the battle camera (added disabled by SandyLuaIO.addMouseOrbit): while enabled and a target is
/// set, dragging with the left mouse button turns the camera around the target at distance,
/// with the pitch kept between yMinLimit and yMaxLimit.
/// </summary>
public class MouseOrbit : MouseBase
{
    public Transform target;
    public float distance = 10f;
    public float xSpeed = 250f;
    public float ySpeed = 120f;
    public float yMinLimit = -20f;
    public float yMaxLimit = 80f;

    private float _x;
    private float _y;

    void OnEnable()
    {
        Vector3 angles = transform.eulerAngles;
        _x = angles.y;
        _y = angles.x;
    }

    void LateUpdate()
    {
        if (target == null)
        {
            return;
        }
        if (Input.GetMouseButton(0))
        {
            _x += Input.GetAxis("Mouse X") * xSpeed * 0.02f;
            _y = Mathf.Clamp(_y - Input.GetAxis("Mouse Y") * ySpeed * 0.02f, yMinLimit, yMaxLimit);
        }
        Quaternion rotation = Quaternion.Euler(_y, _x, 0);
        transform.rotation = rotation;
        transform.position = rotation * new Vector3(0, 0, -distance) + target.position;
    }
}
