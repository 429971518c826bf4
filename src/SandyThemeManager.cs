using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Keeps the loaded UI atlases by name and hands them out. Names ignore case and any path in
/// front of them, so "ui/Common" finds the atlas "common".
/// </summary>
public class SandyThemeManager
{
    static readonly Dictionary<string, UIAtlas> atlases = new Dictionary<string, UIAtlas>();
    static bool inited;

    /// <summary>
    /// Atlases put before init (the login atlas) live as long as the app: they become common
    /// atlases, which no scene change disposes.
    /// </summary>
    public static void init()
    {
        if (inited)
        {
            return;
        }
        inited = true;
        foreach (string name in atlases.Keys)
        {
            UGUIstatistics.addCommonAtlas(name);
        }
    }

    /// <summary>Registers what a load of dat gave (an atlas prefab, or the UIAtlas itself) under dat.atlas.</summary>
    public static void putAtlas(ResTempData dat, Object obj)
    {
        if (dat == null)
        {
            return;
        }
        putAtlas2(dat.atlas, obj);
    }

    public static void putAtlas2(string name, Object obj)
    {
        string key = getKey(name);
        UIAtlas atlas = toAtlas(obj);
        if (string.IsNullOrEmpty(key) || atlas == null)
        {
            SandyDebug.LogWarning("putAtlas no atlas,", name);
            return;
        }
        atlases[key] = atlas;
    }

    public static bool containerAtlas(string name)
    {
        return getAtlas(name) != null;
    }

    /// <summary>The atlas of that name, or null (also once its object was destroyed).</summary>
    public static UIAtlas getAtlas(string name)
    {
        string key = getKey(name);
        UIAtlas atlas;
        if (string.IsNullOrEmpty(key) || !atlases.TryGetValue(key, out atlas))
        {
            return null;
        }
        if (atlas == null)
        {
            atlases.Remove(key);
            return null;
        }
        return atlas;
    }

    public static void removeAtlas(string name)
    {
        string key = getKey(name);
        if (!string.IsNullOrEmpty(key))
        {
            atlases.Remove(key);
        }
    }

    static string getKey(string name)
    {
        if (string.IsNullOrEmpty(name))
        {
            return string.Empty;
        }
        int n = name.LastIndexOf('/');
        if (n != -1)
        {
            name = name.Substring(n + 1);
        }
        return name.ToLower();
    }

    static UIAtlas toAtlas(Object obj)
    {
        UIAtlas atlas = obj as UIAtlas;
        if (atlas != null)
        {
            return atlas;
        }
        GameObject go = obj as GameObject;
        if (go == null)
        {
            return null;
        }
        atlas = go.GetComponent<UIAtlas>();
        if (atlas == null)
        {
            atlas = go.GetComponentInChildren<UIAtlas>(true);
        }
        return atlas;
    }
}
