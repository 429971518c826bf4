using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// One loaded (or loading) resource, shared by every loader that asks for it. The first loader
/// loads it (masterLoad); loaders that come while it loads wait as bind targets and get the result.
/// The scenes that use it hold references; when the last reference goes the resource is disposed,
/// at once or, through ResManager's delayed-dispose list, a little later.
/// </summary>
public class ResLoadAssetBundle : IlaterDispose
{
    /// <summary>Frames a delayed dispose waits when the resource has no avoidTime of its own.</summary>
    const int laterDisposeFrames = 1;

    public ResData assetData;
    public IResManage masterLoad;
    public IResManage masterAssetLoad;
    public string scene = string.Empty;
    public string resIdNoScene = string.Empty;
    /// <summary>The frame a delayed dispose was asked for; 0 when none is pending.</summary>
    public int frame;
    public int startLoadTime;
    public int initLoadTime;
    public bool isDispose;
    public int dispose_total;

    readonly List<IResManage> bindTarget_a = new List<IResManage>();
    /// <summary>scene -> the references (ResTempData.resIdNoScene2) held in it.</summary>
    readonly Dictionary<string, List<string>> resRefs = new Dictionary<string, List<string>>();
    bool completed3;
    float laterTime;

    public ResLoadAssetBundle()
    {
        initLoadTime = nowMs();
    }

    internal static int nowMs()
    {
        return (int)(Time.realtimeSinceStartup * 1000);
    }

    /// <summary>The asset was taken (from the bundle or Resources).</summary>
    public bool isCompleted
    {
        get { return assetData != null && assetData.assetEnd; }
    }

    /// <summary>The file or bundle is loaded.</summary>
    public bool isCompleted2
    {
        get { return assetData != null && assetData.loaderStep1_end; }
    }

    /// <summary>The bundle is loaded and its asset is being taken from it.</summary>
    public bool isCompleted3
    {
        get { return completed3; }
    }

    public UnityEngine.Object mainAssets
    {
        get
        {
            if (assetData == null)
            {
                return null;
            }
            if (assetData.u3dObj != null)
            {
                return assetData.u3dObj;
            }
            return assetData.gameObj;
        }
    }

    public void loaderComplete2(ResTempData dat)
    {
        completed3 = true;
        assetData.loadABComplete(dat.asset);
    }

    /// <summary>Keeps what the master loader got and hands it to the loaders that waited.</summary>
    public void loaderComplete(ResTempData dat)
    {
        completed3 = false;
        assetData.loaderStep1_end = true;
        assetData.loadABComplete(dat.asset);
        if (dat.asset != null && BundleGroupLoaderTask.holds(dat.asset))
        {
            assetData.setBundleRef(dat.resIdNoScene2);
        }
        assetData.isHttp = dat.isHttp;
        assetData.assetTexure = dat.assetTexure;
        assetData.assetText = dat.assetText;
        assetData.assetClip = dat.assetClip;
        assetData.wwwloader = dat.wwwloader;
        assetData.webRequest = dat.webRequest;
        if (dat.gameObj != null)
        {
            assetData.gameObj = dat.gameObj;
            assetData.gameobject = dat.gameObj as GameObject;
        }
        foreach (IResManage t in takeWaiting(false))
        {
            t.loadAssetBundleComplete(this);
        }
    }

    /// <summary>The load failed: the loaders that waited for it fail too.</summary>
    public void loaderError(bool isAsset)
    {
        completed3 = false;
        foreach (IResManage t in takeWaiting(isAsset))
        {
            t.loadAssetBundleError(this);
        }
        if (isAsset)
        {
            masterAssetLoad = null;
        }
        else
        {
            masterLoad = null;
        }
    }

    /// <summary>Keeps the asset and hands it to the asset loaders that waited.</summary>
    public void assetloaderComplete(UnityEngine.Object d)
    {
        assetData.u3dObj = d;
        assetData.assetEnd = true;
        if (assetData.unloadAB)
        {
            assetData.disposeAB();
        }
        foreach (IResManage t in takeWaiting(true))
        {
            t.loadAssetBundleComplete(this);
        }
    }

    /// <summary>The waiting loaders of one kind, other than the masters, taken off the bind list.</summary>
    List<IResManage> takeWaiting(bool isAsset)
    {
        List<IResManage> a = new List<IResManage>();
        for (int i = bindTarget_a.Count - 1; i >= 0; i--)
        {
            IResManage t = bindTarget_a[i];
            if (t.isAssetLoader != isAsset)
            {
                continue;
            }
            bindTarget_a.RemoveAt(i);
            if (t != masterLoad && t != masterAssetLoad)
            {
                a.Insert(0, t);
            }
        }
        return a;
    }

    public IResManage getFirst()
    {
        return bindTarget_a.Count > 0 ? bindTarget_a[0] : null;
    }

    public void removeBindTargetAt(int i)
    {
        if (i >= 0 && i < bindTarget_a.Count)
        {
            bindTarget_a.RemoveAt(i);
        }
    }

    public void removeBindTarget(IResManage t)
    {
        bindTarget_a.Remove(t);
        if (masterLoad == t)
        {
            masterLoad = null;
        }
        if (masterAssetLoad == t)
        {
            masterAssetLoad = null;
        }
    }

    public int getBindTargetTotal()
    {
        return bindTarget_a.Count;
    }

    /// <summary>The bind targets other than t.</summary>
    public int getBindTargetTotal(IResManage t)
    {
        int n = 0;
        for (int i = 0; i < bindTarget_a.Count; i++)
        {
            if (bindTarget_a[i] != t)
            {
                n++;
            }
        }
        return n;
    }

    public void addBindTarget(IResManage t)
    {
        if (t != null && bindTarget_a.IndexOf(t) == -1)
        {
            bindTarget_a.Add(t);
        }
    }

    public List<IResManage> get_bindTarget_a()
    {
        return bindTarget_a;
    }

    /// <summary>The scene of dat uses the resource (once per reference).</summary>
    public void addResRef(ResTempData dat)
    {
        if (dat == null || string.IsNullOrEmpty(dat.scene))
        {
            return;
        }
        List<string> a;
        if (!resRefs.TryGetValue(dat.scene, out a))
        {
            a = new List<string>();
            resRefs.Add(dat.scene, a);
        }
        string r = dat.resIdNoScene2;
        if (a.IndexOf(r) == -1)
        {
            a.Add(r);
        }
    }

    public bool isInScene(string sc)
    {
        List<string> a;
        return !string.IsNullOrEmpty(sc) && resRefs.TryGetValue(sc, out a) && a.Count > 0;
    }

    public void clearResRef()
    {
        resRefs.Clear();
    }

    bool haveResRef()
    {
        foreach (KeyValuePair<string, List<string>> item in resRefs)
        {
            if (item.Value.Count > 0)
            {
                return true;
            }
        }
        return false;
    }

    /// <summary>
    /// The scene sc (every scene when empty) lets go. When no scene uses the resource any more it
    /// is disposed: at once with imm, else through the delayed-dispose list. True when it goes.
    /// </summary>
    public bool Dispose(string sc = "", bool imm = true)
    {
        if (isDispose)
        {
            return false;
        }
        if (string.IsNullOrEmpty(sc))
        {
            resRefs.Clear();
        }
        else
        {
            resRefs.Remove(sc);
        }
        if (haveResRef())
        {
            return false;
        }
        if (imm)
        {
            ResManager.removeResAssets(this);
            disposeRes();
            return true;
        }
        return laterDispose(sc);
    }

    /// <summary>Puts the resource on the delayed-dispose list (it stays usable until then).</summary>
    public bool laterDispose(string sc = "")
    {
        if (isDispose)
        {
            return false;
        }
        frame = Time.frameCount;
        laterTime = Time.realtimeSinceStartup;
        ResManager.addResAssets(this);
        return true;
    }

    public void checkAdd(int f)
    {
        if (frame <= 0)
        {
            frame = f;
            laterTime = Time.realtimeSinceStartup;
        }
    }

    /// <summary>
    /// Due once avoidTime seconds have passed (or laterDisposeFrames frames without one). A scene
    /// that took the resource up again meanwhile keeps it. True when it leaves the list.
    /// </summary>
    public bool checkDispose(int f)
    {
        if (isDispose)
        {
            return true;
        }
        if (haveResRef())
        {
            frame = 0;
            return true;
        }
        float avoid = assetData != null ? assetData.avoidTime : -1;
        bool due = avoid > 0 ? Time.realtimeSinceStartup - laterTime >= avoid : f - frame >= laterDisposeFrames;
        if (!due)
        {
            return false;
        }
        disposeRes();
        return true;
    }

    public bool disposeNow(int f)
    {
        if (ResManager.resAssets.IndexOf(this) == -1)
        {
            return false;
        }
        ResManager.removeResAssets(this);
        if (!isDispose && !haveResRef())
        {
            disposeRes();
        }
        frame = 0;
        return true;
    }

    void disposeRes()
    {
        isDispose = true;
        frame = 0;
        dispose_total++;
        ResLoadScene.forget(this);
        bindTarget_a.Clear();
        masterLoad = null;
        masterAssetLoad = null;
        resRefs.Clear();
        if (assetData != null)
        {
            assetData.disposeResData(this);
        }
    }

    public string log()
    {
        List<string> sc = new List<string>();
        foreach (KeyValuePair<string, List<string>> item in resRefs)
        {
            sc.Add(item.Key + ":" + item.Value.Count);
        }
        return StringUtils.appendString(resIdNoScene, ",complete:", isCompleted.ToString(), "/", isCompleted2.ToString(),
            ",wait:", bindTarget_a.Count.ToString(), ",scenes:", string.Join(";", sc), ",load ms:", (startLoadTime - initLoadTime).ToString());
    }
}
