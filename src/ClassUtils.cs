using System;
using UnityEngine;

public class ClassUtils
{
    /// <summary>
    /// The Unity type a U3dObjectEnum tag loads as; an unknown tag loads as a plain Object.
    /// </summary>
    public static Type getU3dObjType(int type)
    {
        if (type == U3dObjectEnum.Gameobject_t)
        {
            return typeof(GameObject);
        }
        if (type == U3dObjectEnum.Texture2D_t)
        {
            return typeof(Texture2D);
        }
        if (type == U3dObjectEnum.Material_t)
        {
            return typeof(Material);
        }
        if (type == U3dObjectEnum.AudioClip_t)
        {
            return typeof(AudioClip);
        }
        if (type == U3dObjectEnum.TextAsset_t)
        {
            return typeof(TextAsset);
        }
        return typeof(UnityEngine.Object);
    }
}
