using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Hands out shaders by name. Shaders set by name (setShader, or c_shaders of a ShaderManager in
/// the scene, for shaders that ship in bundles) win over the engine's Shader.Find.
/// </summary>
public class ShaderManager : MonoBehaviour
{
    public Shader[] c_shaders;

    static readonly Dictionary<string, Shader> shaders = new Dictionary<string, Shader>();

    void Awake()
    {
        if (c_shaders == null)
        {
            return;
        }
        for (int i = 0; i < c_shaders.Length; i++)
        {
            if (c_shaders[i] != null)
            {
                setShader(c_shaders[i].name, c_shaders[i]);
            }
        }
    }

    public static Shader Find(string name)
    {
        if (string.IsNullOrEmpty(name))
        {
            return null;
        }
        Shader s;
        if (shaders.TryGetValue(name, out s) && s != null)
        {
            return s;
        }
        return Shader.Find(name);
    }

    /// <summary>A null shader removes the name, so Find falls back to the engine again.</summary>
    public static void setShader(string name, Shader shader)
    {
        if (string.IsNullOrEmpty(name))
        {
            return;
        }
        if (shader == null)
        {
            shaders.Remove(name);
            return;
        }
        shaders[name] = shader;
    }
}
