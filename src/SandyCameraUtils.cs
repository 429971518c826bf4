using UnityEngine;

/// <summary>
/// Conversions between the screen and the UI camera.
/// </summary>
public class SandyCameraUtils
{
    /// <summary>
    /// The mouse position in UI world space: through SandyCore.uiCamera when the UI has one, else
    /// the screen position itself (an overlay canvas uses screen coordinates).
    /// </summary>
    public static Vector3 getMousePosInUI()
    {
        Vector3 pos = Input.mousePosition;
        if (SandyCore.uiCamera == null)
        {
            return pos;
        }
        return SandyCore.uiCamera.ScreenToWorldPoint(pos);
    }
}
