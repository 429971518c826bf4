using UnityEngine;

/// <summary>
/// On SandyLuaIO's "mouseControl" object: the mouse wheel zooms the battle camera's field of view
/// between minFov and maxFov.
/// </summary>
public class MouseScale : MouseBase
{
    public float minFov = 20f;
    public float maxFov = 60f;
    public float speed = 10f;

    void Update()
    {
        float wheel = Input.GetAxis("Mouse ScrollWheel");
        Camera cam = SandyCore.battleMiddleCam;
        if (wheel == 0 || cam == null)
        {
            return;
        }
        cam.fieldOfView = Mathf.Clamp(cam.fieldOfView - wheel * speed, minFov, maxFov);
    }
}
