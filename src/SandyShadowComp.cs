using UnityEngine;

/// <summary>
/// A renderer that shows the realtime shadow of GameMain's light camera. It is shown only above
/// the low render level, where GameMain keeps the light camera on.
/// </summary>
public class SandyShadowComp : MonoBehaviour
{
    void Start()
    {
        resetShader();
        resetShadowParam();
    }

    public void resetShader()
    {
        Renderer render = GetComponent<Renderer>();
        if (render != null)
        {
            render.enabled = SandyCore.renderLevel != SandyRoleEffectEnum.RenderLevel_L;
        }
    }

    /// <summary>Gives the material the light camera's position and view size.</summary>
    public void resetShadowParam()
    {
        Renderer render = GetComponent<Renderer>();
        GameObject lightCamera = GameMain.Instance() == null ? null : GameMain.Instance().getLightCamera();
        if (render == null || render.sharedMaterial == null || lightCamera == null)
        {
            return;
        }
        Camera cam = lightCamera.GetComponent<Camera>();
        Vector3 pos = lightCamera.transform.position;
        render.sharedMaterial.SetVector("_ShadowCamPos", new Vector4(pos.x, pos.y, pos.z, cam != null ? cam.orthographicSize : 0));
    }
}
