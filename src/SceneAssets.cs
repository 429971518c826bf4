using UnityEngine;

/// <summary>
/// The root of a scene's art. Its children "g", "z" and "q" are detail tiers, as in effects: low
/// shows none of g and z, medium hides g, and high hides q.
/// </summary>
public class SceneAssets : MonoBehaviour
{
    void Start()
    {
        reflashRender();
    }

    public void reflashRender()
    {
        int level = SandyCore.renderLevel;
        setVisible("g", level != SandyRoleEffectEnum.RenderLevel_L && level != SandyRoleEffectEnum.RenderLevel_M);
        setVisible("z", level != SandyRoleEffectEnum.RenderLevel_L);
        setVisible("q", level != SandyRoleEffectEnum.RenderLevel_H);
    }

    private void setVisible(string part, bool b)
    {
        Transform t = transform.Find(part);
        if (t != null)
        {
            t.gameObject.SetActive(b);
        }
    }
}
