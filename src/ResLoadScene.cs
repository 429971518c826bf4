using System.Collections.Generic;

/// <summary>
/// The resources, one ResLoadAssetBundle per resource (keyed by ResTempData.resIdNoScene_low),
/// and the scene that asks for them: ResManager keeps one ResLoadScene per scene name, which
/// starts loads for its scene and releases what only its scene used.
/// </summary>
public class ResLoadScene
{
    static readonly Dictionary<string, ResLoadAssetBundle> resDict = new Dictionary<string, ResLoadAssetBundle>();

    public string scene = string.Empty;

    static string getKey(string resIdNoScene)
    {
        if (string.IsNullOrEmpty(resIdNoScene))
        {
            return string.Empty;
        }
        return ResTempData.flag1 ? StringConcat.ToLower(resIdNoScene) : resIdNoScene;
    }

    public static ResLoadAssetBundle getResLoad(ResTempData dat)
    {
        if (dat == null)
        {
            return null;
        }
        return getResLoad(dat.resIdNoScene);
    }

    public static ResLoadAssetBundle getResLoad(string resIdNoScene)
    {
        ResLoadAssetBundle res;
        if (resDict.TryGetValue(getKey(resIdNoScene), out res) && !res.isDispose)
        {
            return res;
        }
        return null;
    }

    /// <summary>
    /// Asks for the resource of dat in this scene, for the loader dat.target. The first loader of
    /// a resource loads it; a loader that comes while it loads waits for the result; a loader that
    /// comes after it loaded gets the result at once.
    /// </summary>
    public void loader(ResTempData dat, bool isAsset)
    {
        IResManage t = dat.target as IResManage;
        if (t == null)
        {
            SandyDebug.LogWarning("ResLoadScene loader without target", dat.resId);
            return;
        }
        if (ResLoadQueue.wait(dat, isAsset))
        {
            return;
        }
        ResLoadAssetBundle res = getResLoad(dat);
        if (res == null)
        {
            res = new ResLoadAssetBundle();
            res.scene = dat.scene;
            res.resIdNoScene = getKey(dat.resIdNoScene);
            res.assetData = new ResData();
            res.assetData.init(dat, this);
            res.assetData.fromAssetLoader = isAsset;
            resDict[res.resIdNoScene] = res;
        }
        else if (res.frame > 0)
        {
            // A delayed dispose is pending: the resource is taken up again.
            ResManager.removeResAssets(res);
            res.frame = 0;
        }
        res.addResRef(dat);

        if (isAsset ? res.isCompleted : res.isCompleted2)
        {
            t.loadAssetBundleComplete(res);
            return;
        }
        res.addBindTarget(t);
        if (isAsset)
        {
            if (res.masterAssetLoad == null || res.masterAssetLoad == t)
            {
                res.masterAssetLoad = t;
                t.startLoad();
            }
        }
        else
        {
            if (res.masterLoad == null || res.masterLoad == t)
            {
                res.masterLoad = t;
                t.startLoad();
            }
        }
    }

    /// <summary>Lets go of every resource of type in this scene.</summary>
    public void removeByType(int type)
    {
        foreach (ResLoadAssetBundle res in new List<ResLoadAssetBundle>(resDict.Values))
        {
            if (res.assetData != null && res.assetData.type == type && res.isInScene(scene))
            {
                res.Dispose(scene, !ResManager.laterDisposeResBool);
            }
        }
    }

    public List<string> log()
    {
        List<string> a = new List<string>();
        a.Add("---- scene " + scene + "," + getTotalInScene(scene));
        foreach (ResLoadAssetBundle res in resDict.Values)
        {
            if (res.isInScene(scene))
            {
                a.Add(res.log());
            }
        }
        return a;
    }

    /// <summary>
    /// Removes the resource of dat from the cache for every scene: at once with imm, else through
    /// the delayed-dispose list.
    /// </summary>
    public static void removeRes(ResTempData dat, bool imm)
    {
        ResLoadAssetBundle res = getResLoad(dat);
        if (res != null)
        {
            res.Dispose(string.Empty, imm);
        }
    }

    /// <summary>
    /// The scene lets go of its resources; a resource no other scene uses is disposed (later while
    /// ResManager.laterDisposeResBool is set). Resources loaded to survive scene changes stay.
    /// </summary>
    public static void removeByScene(string sc)
    {
        if (string.IsNullOrEmpty(sc))
        {
            return;
        }
        foreach (ResLoadAssetBundle res in new List<ResLoadAssetBundle>(resDict.Values))
        {
            if (!res.isInScene(sc))
            {
                continue;
            }
            if (res.assetData != null && !res.assetData.destroyOnChangeScene)
            {
                continue;
            }
            res.Dispose(sc, !ResManager.laterDisposeResBool);
        }
    }

    public static int getTotalInScene(string sc)
    {
        int n = 0;
        foreach (ResLoadAssetBundle res in resDict.Values)
        {
            if (!res.isDispose && res.isInScene(sc))
            {
                n++;
            }
        }
        return n;
    }

    public static void recordStartTime(ResTempData dat)
    {
        ResLoadAssetBundle res = getResLoad(dat);
        if (res != null)
        {
            res.startLoadTime = ResLoadAssetBundle.nowMs();
        }
    }

    /// <summary>The scene of dat uses the resource of dat.</summary>
    public static void addResRef(ResTempData dat)
    {
        ResLoadAssetBundle res = getResLoad(dat);
        if (res != null)
        {
            res.addResRef(dat);
        }
    }

    /// <summary>A disposed resource leaves the cache.</summary>
    internal static void forget(ResLoadAssetBundle res)
    {
        ResLoadAssetBundle kept;
        if (resDict.TryGetValue(res.resIdNoScene, out kept) && kept == res)
        {
            resDict.Remove(res.resIdNoScene);
        }
    }
}
