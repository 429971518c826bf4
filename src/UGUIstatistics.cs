using System.Collections.Generic;

/// <summary>
/// Which scenes use which atlases. Common atlases stay for the whole run; an atlas that only
/// disposed scenes used leaves SandyThemeManager on the next frame, unless a scene takes it up
/// again before then.
/// </summary>
public class UGUIstatistics
{
    static readonly List<string> commonAtlas = new List<string>();
    static readonly List<string> cacheAtlas = new List<string>();
    static readonly Dictionary<string, List<string>> sceneAtlas = new Dictionary<string, List<string>>();
    static readonly Dictionary<string, int> atlasTotal = new Dictionary<string, int>();
    static readonly List<string> waitDispose = new List<string>();

    public static void addCommonAtlas(string atlas)
    {
        if (string.IsNullOrEmpty(atlas))
        {
            return;
        }
        atlas = atlas.ToLower();
        if (commonAtlas.IndexOf(atlas) == -1)
        {
            commonAtlas.Add(atlas);
        }
        waitDispose.Remove(atlas);
    }

    /// <summary>An atlas used with no scene is never disposed by a scene change.</summary>
    public static void addAtlasByScene(string atlas, string scene)
    {
        if (string.IsNullOrEmpty(atlas) || string.IsNullOrEmpty(scene))
        {
            return;
        }
        atlas = atlas.ToLower();
        List<string> a;
        if (!sceneAtlas.TryGetValue(scene, out a))
        {
            a = new List<string>();
            sceneAtlas.Add(scene, a);
        }
        if (a.IndexOf(atlas) == -1)
        {
            a.Add(atlas);
        }
        waitDispose.Remove(atlas);
    }

    /// <summary>Counts one more use of an atlas that was already loaded.</summary>
    public static void addAtlasTotal(ResTempData dat)
    {
        if (dat == null || string.IsNullOrEmpty(dat.atlas))
        {
            return;
        }
        int n;
        atlasTotal.TryGetValue(dat.atlas, out n);
        atlasTotal[dat.atlas] = n + 1;
    }

    /// <summary>Records an atlas that was read from the download cache rather than the package.</summary>
    public static void addCacheAtlas(string atlas)
    {
        if (string.IsNullOrEmpty(atlas))
        {
            return;
        }
        atlas = atlas.ToLower();
        if (cacheAtlas.IndexOf(atlas) == -1)
        {
            cacheAtlas.Add(atlas);
        }
    }

    public static void disposeAtlasByScene(string scene)
    {
        List<string> a;
        if (string.IsNullOrEmpty(scene) || !sceneAtlas.TryGetValue(scene, out a))
        {
            return;
        }
        sceneAtlas.Remove(scene);
        for (int i = 0; i < a.Count; i++)
        {
            if (commonAtlas.IndexOf(a[i]) != -1 || isUsed(a[i]))
            {
                continue;
            }
            if (waitDispose.IndexOf(a[i]) == -1)
            {
                waitDispose.Add(a[i]);
            }
        }
    }

    public static void Update()
    {
        if (waitDispose.Count == 0)
        {
            return;
        }
        for (int i = 0; i < waitDispose.Count; i++)
        {
            SandyThemeManager.removeAtlas(waitDispose[i]);
            atlasTotal.Remove(waitDispose[i]);
        }
        waitDispose.Clear();
    }

    static bool isUsed(string atlas)
    {
        foreach (KeyValuePair<string, List<string>> item in sceneAtlas)
        {
            if (item.Value.IndexOf(atlas) != -1)
            {
                return true;
            }
        }
        return false;
    }

    public static List<string> logs()
    {
        List<string> a = new List<string>();
        a.Add("common," + string.Join(",", commonAtlas));
        a.Add("cache," + string.Join(",", cacheAtlas));
        foreach (KeyValuePair<string, List<string>> item in sceneAtlas)
        {
            a.Add(item.Key + "," + string.Join(",", item.Value));
        }
        foreach (KeyValuePair<string, int> item in atlasTotal)
        {
            a.Add("use," + item.Key + "," + item.Value);
        }
        a.Add("wait dispose," + waitDispose.Count);
        return a;
    }
}
