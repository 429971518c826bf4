using UnityEngine;

/// <summary>
/// A role's own blob shadow: shown at the low render level, where there is no realtime shadow.
/// </summary>
public class SandyRoleShadow : MonoBehaviour
{
    void Start()
    {
        resetShader();
    }

    public void resetShader()
    {
        Renderer render = GetComponent<Renderer>();
        if (render == null)
        {
            return;
        }
        render.enabled = SandyCore.renderLevel == SandyRoleEffectEnum.RenderLevel_L;
        if (render.enabled && render.sharedMaterial != null)
        {
            render.sharedMaterial.shader = ShaderManager.Find("sandy/SandyRoleShadow");
        }
    }
}
