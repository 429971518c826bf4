using UnityEngine;

/// <summary>
/// The shared materials of grayed UI images: one for plain sprites and one for sprites whose alpha
/// is split into a second texture (ETC1).
/// </summary>
public class UIMaterialManager
{
    public static UIMaterialManager instance = new UIMaterialManager();

    public const string grayShader = "sandy/SandyUIGray";
    public const string grayETC1Shader = "sandy/SandyUIGrayETC1";

    Material materialUIGray;
    Material materialUIGrayETC1;

    public void init()
    {
        getMaterialUIGray();
        getMaterialUIGrayETC1();
    }

    public Material getMaterialUIGray()
    {
        if (materialUIGray == null)
        {
            materialUIGray = new Material(ShaderManager.Find(grayShader));
            materialUIGray.name = "UIGray";
        }
        return materialUIGray;
    }

    public Material getMaterialUIGrayETC1()
    {
        if (materialUIGrayETC1 == null)
        {
            materialUIGrayETC1 = new Material(ShaderManager.Find(grayETC1Shader));
            materialUIGrayETC1.name = "UIGrayETC1";
        }
        return materialUIGrayETC1;
    }

    /// <summary>
    /// Per frame: a shader replaced through ShaderManager (one loaded from a bundle later on)
    /// reaches the shared materials.
    /// </summary>
    public void update()
    {
        refresh(materialUIGray, grayShader);
        refresh(materialUIGrayETC1, grayETC1Shader);
    }

    void refresh(Material m, string shaderName)
    {
        if (m == null)
        {
            return;
        }
        Shader s = ShaderManager.Find(shaderName);
        if (s != null && m.shader != s)
        {
            m.shader = s;
        }
    }
}
