/*
 * Keeps a static registry that tracks asset-bundle loads per scene and decides which waiting
 * loader actually performs a shared load. loader routes each request to a per-scene ResLoadScene.
 * The completion, error, unload and query methods find the entry through ResLoadScene.getResLoad
 * and forward the event to that ResLoadAssetBundle. resUpdate reads Time.frameCount and asks every
 * IlaterDispose in resAssets whether to release itself. A separate list of shown scene names is
 * seeded by init, kept by registerScene and unRegsterScene, and queried by sceneIsShow.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using System.Collections;

//资源管理类
public class ResManager
{
    /// <summary>
    /// Guards init so the built-in scenes are registered only once.
    /// </summary>
    static bool _inited = false;
    public static AssetBundle resoucesab;
    /// <summary>
    /// Maps a short resource name to its full asset path inside resoucesab; it is filled by
    /// setResoucesAB and read by ResTempData.getValue2.
    /// </summary>
    public static Dictionary<string, string> resouce_lists = new Dictionary<string, string>();
    /// <summary>
    /// One ResLoadScene per scene name, created on first use by loader; removeByType and log walk
    /// every entry.
    /// </summary>
    private static Dictionary<string, ResLoadScene> sceneDict = new Dictionary<string, ResLoadScene>();

    //全局禁止加载资源预留
    public static bool loaderUnload_enabled = true;
    /// <summary>
    /// Registers the built-in scenes. Because each one is registered as non-deletable,
    /// these scenes stay shown even after removeByScene.
    /// </summary>
    public static void init()
    {
        if(_inited)
        {
            return;
        }
        _inited = true;
        registerScene(SandySceneEnum.scene50, true);
        registerScene(SandySceneEnum.scene60, true);
        registerScene(SandySceneEnum.scene70, true);
        registerScene(SandySceneEnum.scene80, true);
        registerScene(SandySceneEnum.scene90, true);
        registerScene(SandySceneEnum.scene100, true);
        registerScene(SandySceneEnum.scene1, true);
        registerScene(SceneEnum.scene0, true);
        registerScene(SceneEnum.scene7, true);
    }
    public static void setResoucesAB(AssetBundle b)
    {
        resoucesab = b;
        // Unity returns a bundle's asset paths in lower case, so the keys built here are lower
        // case too, which is why lookups lower-case their key.
        string[] names = b.GetAllAssetNames();
        for (int m = 0; m < names.Length; m++)
        {
            string name = names[m];
            // Example: "assets/gui/resources/ui/icon.png" becomes "ui/icon". The cut is at the
            // first dot, so "ui/a.b.png" becomes "ui/a".
            name = name.Replace("assets/gui/resources/", string.Empty);
            name = name.Split('.')[0];
            // When two paths reduce to the same name, the first stays mapped and the later one is
            // only logged.
            if (resouce_lists.ContainsKey(name))
            {
                SandyDebug.LogWarning(">>",names[m]);
            }
            else
            {
                resouce_lists.Add(name, names[m]);
            }
        }
    }
	//加载完成后释放本地内存，标记位
	static bool _laterDisposeResBool = false;
	public static bool laterDisposeResBool{
		get { return _laterDisposeResBool; }
		set { _laterDisposeResBool = value; }
	}
    /// <summary>
    /// 添加资源到场景监听
    /// </summary>
    /// <param name="dat"></param>
    /// <param name="isAsset"></param>
    public static void loader(ResTempData dat,bool isAsset)
    {
        // A request without a scene cannot be tracked, so it is logged and dropped without
        // starting any load.
        if(string.IsNullOrEmpty(dat.scene))
        {
            SandyDebug.LogWarning("ResManager scene is null", dat.resId);
            return;
        }
        ResLoadScene sc = null;
        if (sceneDict.ContainsKey(dat.scene))
        {
            sc = sceneDict[dat.scene];
        }
        else
        {
            sc = new ResLoadScene();
            sc.scene = dat.scene;
            sceneDict.Add(dat.scene,sc);
        }
        // The scene object does the actual queuing; isAsset is passed through unchanged.
        sc.loader(dat, isAsset);
    }

    public static void loader2(ResTempData dat, ResLoadQueueItem rlqi,bool isAsset)
    {
    }
    public static ResLoadAssetBundle getResLoad(ResTempData dat)
    {
        // The entry is looked up through the static ResLoadScene.getResLoad rather than through
        // sceneDict.
        return ResLoadScene.getResLoad(dat);
    }
    public static ResLoadAssetBundle getResLoad(string dat)
    {
        return ResLoadScene.getResLoad(dat);
    }

    /// <summary>
    /// 从参考者删除资源
    /// </summary>
    /// <param name="dat"></param>
    public static void loaderUnload(ResTempData dat,IResManage loader)
    {
        if (dat == null)
        {
            return;
        }
        // With the global switch off, a leaving loader causes no handoff and no cache removal.
        if (loaderUnload_enabled == false)
        {
            return;
        }

        ResLoadAssetBundle res = getResLoad(dat);
        if (res != null)
        {
            // flag is true while the resource is still unfinished for this loader's kind. An asset
            // loader looks at isCompleted; any other loader needs both isCompleted2 and
            // isCompleted3 to be false. A finished resource is left untouched here.
            bool flag = false;
            if(loader.isAssetLoader )
            {
                if (res.isCompleted == false)
                {
                    flag = true;
                }
            }
            else
            {
                if (res.isCompleted2 == false && res.isCompleted3 == false)
                {
                    flag = true;
                }
            }
            
            if (flag)
            {
                //无加载用户的加入用户
                if(res.masterLoad == null)
                {
                    // When no loader owns the load yet, the first bound loader becomes owner. If
                    // that is a loader other than the leaving one, it is started and nothing else
                    // happens.
                    res.masterLoad = res.getFirst();
                    //非第一次则开始加载
                    if(res.masterLoad != null && res.masterLoad != loader)
                    {
                        res.masterLoad.startLoad();
                        return;
                    }
                }
                
                //同时加载，先到达的一方加载资源，后到达的一方后加入参考队列。
                if (loader != null && res.masterLoad == loader)
                {
                    // When getBindTargetTotal(loader) is 0, no one else waits, so the binding goes
                    // and the entry is removed from the cache with imm false.
                    if (res.getBindTargetTotal(loader) == 0)
                    {
                        SandyDebug.loadLog("loaderUnload", dat.resId);
                        res.removeBindTarget(loader);
                        ResLoadScene.removeRes(dat, false);
                    }
                    else
                    {
                        // Otherwise ownership passes to the next first bound loader, which is
                        // started so the shared load continues for the remaining waiters.
                        res.removeBindTarget(loader);
                        res.masterLoad = res.getFirst();
                        if (res.masterLoad != null && res.masterLoad != loader)
                        {
                            res.masterLoad.startLoad();
                            return;
                        }
                    }
                }
            }
        }
    }
    /// <summary>
    /// Performs the same ownership handoff as loaderUnload, but never removes the resource from the
    /// cache, even when no other loader remains, and ignores loaderUnload_enabled.
    /// </summary>
    public static void loaderStartNextUnload(ResTempData dat, IResManage loader,bool disErr=true)
    {
        if (dat == null)
        {
            return;
        }
        ResLoadAssetBundle res = getResLoad(dat);
       
        if (res != null)
        {
            bool flag = false;
            if (loader.isAssetLoader)
            {
                if (res.isCompleted == false)
                {
                    flag = true;
                }
            }
            else
            {
                if (res.isCompleted2 == false && res.isCompleted3 == false)
                {
                    flag = true;
                }
            }
            // A non-owner or a finished resource leaves everything as it is.
            if (flag && loader != null && res.masterLoad == loader)
            {
                res.removeBindTarget(loader);
                res.masterLoad = res.getFirst();
                if (res.masterLoad != null && res.masterLoad != loader)
                {
                    res.masterLoad.startLoad();
                    return;
                }
            }
        }
    }
    /// <summary>
    /// 加载资源，成功则回调。
    /// </summary>
    /// <param name="dat"></param>
    public static bool loaderComplete(ResTempData dat)
    {
        // Returns true only when an entry exists to receive the completed data; a missing entry is
        // logged and yields false.
        ResLoadAssetBundle res = getResLoad(dat);
        
        if (res != null)
        {
            SandyDebug.loadLog("ResManager , res loader complete,", dat.resId, (dat.asset != null));
            res.loaderComplete(dat);
            return true;
        }
        else
        {
            SandyDebug.LogWarning("loaderComplete error,", dat.resId);
        }
        return false;
    }
    /// <summary>
    /// Same as loaderComplete, but forwards to the entry's second completion path, loaderComplete2.
    /// </summary>
    public static bool loaderComplete2(ResTempData dat)
    {
        ResLoadAssetBundle res = getResLoad(dat);

        if (res != null)
        {
            SandyDebug.loadLog("ResManager , res loader complete2222,", dat.resId, (dat.asset != null));
            res.loaderComplete2(dat);
            return true;
        }
        else
        {
            SandyDebug.LogWarning("loaderComplete error222,", dat.resId);
        }
        return false;
    }
    /// <summary>
    /// 加载资源失败，则回调。
    /// </summary>
    /// <param name="dat"></param>
    public static void loaderError(ResTempData dat, bool isAsset)
    {
        ResLoadAssetBundle res = getResLoad(dat);
        if (res != null)
        {
            // The entry is told about the failure first. The cached entry is then removed with imm
            // true, and that removal is requested even when no entry was found.
            res.loaderError(isAsset);
        }
        ResLoadScene.removeRes(dat, true);
        
    }
    /// <summary>
    /// 加载资源，成功则回调。
    /// </summary>
    /// <param name="dat"></param>
    public static bool assetloaderComplete(ResTempData dat, UnityEngine.Object d)
    {
        // A null object is reported and returns false without touching the entry.
        if(d == null)
        {
            SandyDebug.LogWarning2("asset res not find", dat.resId);
            return false;
        }
        ResLoadAssetBundle res = getResLoad(dat);
        if (res != null)
        {
            SandyDebug.loadLog("ResManager , res assetloader complete,", dat.resId, (d != null));
            res.assetloaderComplete(d);
            return true;
        }
        return false;
    }
    /// <summary>
    /// 释放资源
    /// </summary>
    /// <param name="dat"></param>
    public static bool assetloaderUnload(ResTempData dat)
    {
        // Only the entry's bundle data is disposed; the entry itself stays registered. The result
        // is true whenever an entry exists, even if it had no assetData.
        ResLoadAssetBundle res = getResLoad(dat);
        if (res != null)
        {
            SandyDebug.loadLog("ResManager , assetloaderUnload,", dat.resId);
            if (res.assetData != null)
            {
                res.assetData.disposeAB();
            }
            return true;
        }
        return false;
    }
    public static bool checkLoadComplete(ResTempData dat,bool isAsset)
    {
        ResLoadAssetBundle res = getResLoad(dat);
        if (res != null)
        {
            // Asset requests report isCompleted; other requests report only isCompleted2.
            if(isAsset)
            {
                return res.isCompleted;
            }
            else
            {
                return res.isCompleted2;
            }
        }
        return false;
    }
    /// <summary>
    /// 获取加载数据
    /// </summary>
    /// <param name="dat"></param>
    /// <returns></returns>
    public static ResData getRes(ResTempData dat)
    {
        ResLoadAssetBundle res = getResLoad(dat);
        if (res != null)
        {
            return res.assetData;
        }
        return null;
    }
    /// <summary>
    /// 获取AssetBundle数据
    /// </summary>
    /// <param name="dat"></param>
    /// <returns></returns>
    public static AssetBundle getAssetBundle(ResTempData dat)
    {
        ResData res = getRes(dat);
        if (res != null)
        {
            // The as cast yields null when the stored asset is not an AssetBundle.
            return (res.getAsset() as AssetBundle);
        }
        return null;
    }
    
    /// <summary>
    /// 加载器释放，通知管理器一起释放
    /// </summary>
    /// <param name="type"></param>
    public static void removeByScene(string type)
    {
        // Order of steps: the scene's resources are removed, its load queue is stopped, and then
        // the name is dropped from the shown scenes unless it is protected.
        ResLoadScene.removeByScene(type);
        ResLoadQueue.stop(type);
        unRegsterScene(type);
    }
    public static void removeByType(int type)
    {
        // Applies the type filter to every scene currently in sceneDict.
        foreach (KeyValuePair<string, ResLoadScene> item in sceneDict)
        {
            item.Value.removeByType(type);
        }
    }

    public static void removeFromCache(ResTempData dat,bool imm=false)
    {
        if(dat == null)
        {
            return;
        }
        ResLoadAssetBundle res = getResLoad(dat);
        if (res != null)
        {
            // Removal is requested only when an entry exists; imm is passed straight to
            // ResLoadScene.removeRes.
            ResLoadScene.removeRes(dat,imm);
        }
    }

    public static List<string> log()
    {
        List<string> a = new List<string>();
        // The first log line counts the items still waiting for delayed disposal; each scene's own
        // lines follow.
        a.Add("wait dispose," + resAssets.Count);
        foreach (KeyValuePair<string, ResLoadScene> item in sceneDict)
        {
            a.AddRange(item.Value.log());
        }
        return a;
    }
    /// <summary>
    /// Objects waiting for delayed release, checked each time resUpdate runs; addResAssets keeps
    /// this list free of duplicates.
    /// </summary>
    public static List<IlaterDispose> resAssets = new List<IlaterDispose>();
    static int currFrame = 0;
    
    public static List<string> tmp_scs = new List<string>();
    /// <summary>
    /// Scratch lists reused on every resUpdate call, so no new lists are allocated per frame.
    /// </summary>
    static List<IlaterDispose> tmp_resAssets = new List<IlaterDispose>();
    static List<IlaterDispose> tmp_resAssets2 = new List<IlaterDispose>();

    public static void addResAssets(IlaterDispose ab)
    {
        if(resAssets.IndexOf(ab) == -1)
        {
            resAssets.Add(ab);
        }
    }
    public static void removeResAssets(IlaterDispose ab)
    {
        if(resAssets.IndexOf(ab) != -1)
        {
            resAssets.Remove(ab);
        }
    }
    public static void resUpdate()
    {
        // Every item receives the same frame number in both passes.
        currFrame = UnityEngine.Time.frameCount;
        tmp_resAssets.Clear();
        tmp_scs.Clear();
        tmp_resAssets2.Clear();
        for (int i = 0; i < resAssets.Count; i++)
        {
            resAssets[i].checkAdd(currFrame);

            // checkDispose runs over this snapshot rather than resAssets, so removals during the
            // check cannot shift the indices being walked.
            tmp_resAssets2.Add(resAssets[i]);
        }
        for (int i = 0; i < tmp_resAssets2.Count; i++)
        {
            if (tmp_resAssets2[i].checkDispose(currFrame))
            {
                tmp_resAssets.Add(tmp_resAssets2[i]);
            }
        }

        // Items that answered true are removed only after all checks are done.
        for (int i = 0; i < tmp_resAssets.Count; i++)
        {
            removeResAssets(tmp_resAssets[i]);
        }
    }

    public static void disposeNow()
    {
        for (int i = 0; i < resAssets.Count; i++)
        {
           // After the first item that returns true, the scan restarts from index 0 through the
           // recursive call and this pass stops, so the loop never keeps walking a list that the
           // disposal may have changed.
           if( resAssets[i].disposeNow(UnityEngine.Time.frameCount) )
            {
                disposeNow();
                break;
            }
        }
    }

    public static void disposeAllResAssets()
    {

    }

    /// <summary>
    /// An empty name is ignored. A scene registered with noDel also goes into noDelScenes, which
    /// makes unRegsterScene return early for it.
    /// </summary>
    public static void registerScene(string sc,bool noDel=false)
    {
        if(string.IsNullOrEmpty(sc))
        {
            return;
        }
        // ArrayList.IndexOf compares strings by value, so registering a name twice keeps a single
        // entry.
        if(currShowScenes.IndexOf(sc) == -1)
        {
            SandyDebug.Log("registerScene,", sc);
            currShowScenes.Add(sc);
        }

        if(noDel && noDelScenes.IndexOf(sc) == -1)
        {
            noDelScenes.Add(sc);
        }
        
    }
    public static void unRegsterScene(string sc)
    {
        // Protected names and the hard-coded names below are never removed, so they keep reporting
        // true from sceneIsShow.
        if(noDelScenes.IndexOf(sc) != -1)
        {
            return;
        }
        if (sc == SandySceneEnum.scene50
            || sc == SandySceneEnum.scene60
            || sc == SandySceneEnum.scene70
            || sc == SandySceneEnum.scene80
            || sc == SandySceneEnum.scene90
            || sc == SandySceneEnum.scene100
            || sc == SandySceneEnum.scene1
            || sc == SceneEnum.scene2)
        {
            return;
        }
        if (currShowScenes.IndexOf(sc) != -1)
        {
            SandyDebug.Log("unRegsterScene,", sc);
            currShowScenes.Remove(sc);
        }
    }
    static ArrayList currShowScenes = new ArrayList();
    static ArrayList noDelScenes = new ArrayList();
    public static bool sceneIsShow(string sc)
    {
        if(currShowScenes.IndexOf(sc)!= -1)
        {
            return true;
        }
        return false;
    }

    public static bool checkResHaveUpdate(ResTempData resData)
    {
        // The cleaned url is written back into resData before it is inspected.
        resData.url = StringUtils.remove2Line(resData.url);
        string _loadUrl = string.Empty;
        bool bb = false;
        // bb starts false and only VersionControl.checkNewUIFile can set it. HTTP urls, requests
        // with checkURLBool off, and non-release requests using userResourcesLoad therefore always
        // return false.
        if (!StringUtils.isHTTP(resData.url))
        {
            if (ToolUtils.isRelease())
            {
                if (resData.checkURLBool)
                {
                    _loadUrl = VersionControl.checkNewUIFile((resData.url), null, ref bb);
                }
                else
                {
                    _loadUrl = resData.url;
                }
            }
            else
            {
                if (resData.userResourcesLoad)
                {
                    _loadUrl = resData.url;
                }
                else if (resData.checkURLBool)
                {
                    _loadUrl = VersionControl.checkNewUIFile((resData.url), null, ref bb);
                }
                else
                {
                    _loadUrl = resData.url;
                }
            }
        }
        else
        {
            _loadUrl = resData.url;
        }
        return bb;
    }

}
