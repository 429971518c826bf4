/*
 * Loads one resource described by a ResTempData and reports the outcome as onProgressEvent,
 * onCompleteEvent or onErrorEvent on this component. load() copies the request, rewrites and
 * resolves its URL into newURL, and either completes at once from existing state or hands the
 * request to ResManager.loader. startLoad() then picks a transport from the URL and build:
 * Resources or the resource bundle, WWW, UnityWebRequest, a background download or unzip, or a
 * direct file read. Background workers report through four RequestMessageQueues, which Update
 * drains on the main thread while startFrame's frame listener is registered. Every successful path
 * ends in _dispatchComplete, which fills resData's asset fields, registers atlases and fires the
 * completion event; load must run before startLoad, which reads the resData and newURL that load
 * prepares.
 */
using UnityEngine;
using System;
using System.Collections;
using UnityEngine.Networking;
using System.Collections.Generic;

public class SandyLoader : RalreLinComponent,IResManage,ISandyLoader
{
    /// <summary>
    /// Timeout in seconds given to every UnityWebRequest made by _load_img and _load_txt. The WWW
    /// requests in _load get no timeout here; they rely on the 60-second frame counter in onFrame.
    /// </summary>
    public static int loadTimeout = 10;
    public static int loadpriority = 0;
	/// <summary>
	/// URL substrings that trigger a language-specific bundle path outside CN builds. For example,
	/// with res_v "en/", a url "x/res/bundle/a.png" that contains a listed entry becomes
	/// "x/res/en/bundle/a.png" in load.
	/// </summary>
	public static List<string> resLang = new List<string>();
	/// <summary>
	/// URL substrings whose loads are moved into SandySceneEnum.scene50 by load, whatever scene the
	/// caller asked for.
	/// </summary>
	public static List<string> keepCachels = new List<string>();
	/// <summary>
	/// URL substrings that load refuses outright. A matching request is logged and dropped, and no
	/// completion or error event is ever dispatched for it.
	/// </summary>
	public static List<string> noLoaderls = new List<string>();
    /// <summary>
    /// When true, checkLoadAB marks every common atlas with loadFromAB before it applies any other
    /// rule.
    /// </summary>
    public static bool load2_flag2 = true;
    /// <summary>
    /// Selects which existence test checkLoadAB uses. When true, a resource counts as present if
    /// the file exists or the caller's cache flag is set, and load passes calSandBox as that flag;
    /// when false, only the file test counts.
    /// </summary>
    public static bool load2_flag5 = true;
    /// <summary>
    /// For HTTP downloads that must be kept on disk (clientURL set), false starts an immediate
    /// _load444 through a BundleGroupLoader, and true queues this loader in DownloadThreadPool,
    /// which later calls startDownload.
    /// </summary>
    public static bool load_flag2 = false;
    /// <summary>
    /// When true, the target clientURL file is deleted before a kept HTTP download starts, so a
    /// partial file left by an earlier attempt is not mixed with the new data.
    /// </summary>
    public static bool delBefDown_flag = true;
    /// <summary>
    /// When true, verFile is disposed right after a synchronous bundle load from it in startLoad.
    /// The async path in _load33 does not consult this flag.
    /// </summary>
    public static bool load_flag3 = true;
	/// <summary>
	/// File extensions for which a bundle-loader completion skips asset extraction and goes
	/// straight to _dispatchComplete2. The list is split once, on first use, into downfileType_a,
	/// so a change made after that first split has no effect.
	/// </summary>
	public static string downfileType = "zip,amr,xml,json,pkg";
	private bool _isAssetLoader = false;
	/// <summary>
	/// Read in _dispatchComplete. When true and the request is async, the main-asset search for
	/// bundles without a mainAsset is skipped.
	/// </summary>
	public bool fromAssetLoader = false;
    public string newURL;
    public ISandyLoaderTarget loadTarget;
    /// <summary>
    /// When true, load keeps the caller's ResTempData instead of a copy, so the url, scene and
    /// target rewrites made in load are visible to the caller. Outside release it also exempts
    /// non-common atlases from the instant fake completion.
    /// </summary>
    public bool fromImage;
    /// <summary>
    /// Last error text recorded by a WWW or UnityWebRequest path or by a thread callback. It is
    /// cleared before each check, and getError prefers it over loader.error.
    /// </summary>
    private string error;
    public bool isAssetLoader
    {
        set
        {
            _isAssetLoader = value;
        }
        get
        {
            return _isAssetLoader;
        }
    }

    public string resId
    {
        get
        {
            if (resData == null)
            {
                return string.Empty;
            }

            return resData.resId;
        }
    }

    public bool isHttp
    {
        get
        {
            if (resData == null)
            {
                return false;
            }
            return resData.isHttp;
        }
    }

	/// <summary>
	/// Returns data only when it holds a UnityEngine.Object. Text or byte results from file reads,
	/// decryption or thread callbacks come back as null.
	/// </summary>
	public UnityEngine.Object getData()
	{
		return data as UnityEngine.Object;
	}

    public void log2()
    {
        SandyDebug.loadLog(">>log2>",newURL,loadTask != null,canUpdate,frameId);
    }

    public void setVerFile(UpdateVerFile fi)
    {
        verFile = fi;
    }

    public string url
    {
		get 
		{ 
			if(resData==null)
			{
				return string.Empty;
			}
			
			return resData.url; 
		}
    }

    public string assetId
    {
        get
        {
            return resData.assetId;
        }

    }


    /// <summary>
    /// Mirrors canUpdate, which startFrame sets and stopFrame clears. Synchronous paths that never
    /// call startFrame report false even while they are running.
    /// </summary>
    public bool isLoading
    {
        get
        {
            return canUpdate;
        }
    }

	/// <summary>
	/// Set by dispatchComplete just before the final dispatch. It stops onLoadProgress from firing
	/// after completion and gates getAudio's lazy OGG decode from the WWW result.
	/// </summary>
	private bool isLoadComplete = false;
	private bool canUpdate = false;

    /// <summary>
    /// Wraps whichever coroutine is currently running: a WWW, web request or Resources load, or
    /// _dispatchComplete3. stoploadTask stops and clears it, which stopFrame does on every
    /// completion, error and unload.
    /// </summary>
    private Task loadTask;
    /// <summary>
    /// Frames elapsed since startFrame. A value of -1 disables the timeout check in onFrame;
    /// startFrame resets it to 0 and stopFrame sets it back to -1.
    /// </summary>
    private int onFrame_n = -1;

    /// <summary>
    /// Creates each queue at most once per loader and binds it to its handler. startLoad calls this
    /// before any unzip or download is started, because those workers receive the queue references
    /// and a null queue would lose their messages.
    /// </summary>
    private void initQueue()
    {
        if (progressQueue == null)
        {
            progressQueue = new RequestMessageQueue(this);
            progressQueue.queueFun += onLoadProgressByThread;
        }

		if (completeQueue == null)
		{
			completeQueue = new RequestMessageQueue(this);
			completeQueue.queueFun += onLoadCompleteByThread;
		}

		if (errorQueue == null)
		{
			errorQueue = new RequestMessageQueue(this);
			errorQueue.queueFun += onLoadErrorByThread;
		}

        if (decFileQueue == null)
        {
            decFileQueue = new RequestMessageQueue(this);
            decFileQueue.queueFun += decFileQueueByThread;
        }

    }

    /// <summary>
    /// Current group loader, used by _load444, _load33 and _loadAB. Each of these first strips the
    /// previous loader's listeners, so a late completion from an abandoned request cannot reach
    /// this component.
    /// </summary>
    public BundleGroupLoader bundleLoader = null;
    /// <summary>
    /// Set from modelLocator.ecrypt on the release jar and assetbundle paths. While true,
    /// _dispatchComplete ignores the WWW and web-request results and falls through to request2,
    /// request244 or the bundle branch.
    /// </summary>
    private bool ecrypt = false;
    /// <summary>
    /// Set by startLoad when a clientURL exists on the Resources, WWW and jar paths, and reset at
    /// the start of each startLoad. writeCache does nothing unless it is set.
    /// </summary>
    private bool needWriteCache = false;

    private UnityWebRequest webRequest;
    private WWW loader;
    private object data;
    /// <summary>
    /// Set when a finished download is reloaded from clientURL. At that point newURL equals
    /// clientURL, so writeCache must not write the data back onto the file it was just read from.
    /// </summary>
    private bool force_no_writeCache = false;
    /// <summary>
    /// Listener id from addFrameListener, or 0 when none is registered. startFrame returns early
    /// while it is positive, so a loader never holds two frame listeners.
    /// </summary>
    private int frameId;

    /// <summary>
    /// Async request against ResManager.resoucesab, filled by _load332. _dispatchComplete reads its
    /// asset only when loader, webRequest and request2 are all null.
    /// </summary>
    private AssetBundleRequest request244;
    /// <summary>
    /// Async Resources.LoadAsync request from _load2. It is also read by writeCache, which stores
    /// TextAsset text from it into clientURL.
    /// </summary>
    private ResourceRequest request2;
    private int retry_total = 0;
    /// <summary>
    /// Describes an updated copy of a bundle: updateFile, start, fileBy and fullPath. When it is
    /// set, the release assetbundle branch of startLoad loads from it instead of from newURL. load
    /// clears it before resolving the URL.
    /// </summary>
    private UpdateVerFile verFile;
    /// <summary>
    /// Copied into resData.resAdds as text on every load call.
    /// </summary>
    public int compid;
    /// <summary>
    /// Marks that the unzip-to-cache step has already been started. The second dispatchComplete,
    /// triggered by the unzip completion, therefore finishes normally and skips writeCache.
    /// </summary>
    private bool unziptoCached;
    
    /// <summary>
    /// The three static add methods share one rule: null or empty strings are ignored, and a value
    /// already in the list is not added again. The duplicate check is a linear IndexOf over the
    /// list.
    /// </summary>
    public static void addResLang(string s)
	{
        if (string.IsNullOrEmpty(s))
        {
            return;
        }

        if (resLang.IndexOf(s) == -1)
        {
            resLang.Add(s);
        }
	}

    public static void addKeepCacheRes(string s)
    {
        if (string.IsNullOrEmpty(s))
        {
            return;
        }

        if (keepCachels.IndexOf(s) == -1)
        {
            keepCachels.Add(s);
        }
    }

    public static void addNoLoaderRes(string s)
    {
        if (string.IsNullOrEmpty(s))
        {
            return;
        }

        if (noLoaderls.IndexOf(s) == -1)
        {
            noLoaderls.Add(s);
        }
    }

    /// <summary>
    /// Prepares resData and newURL for a load. It returns with no event when the engine is not
    /// initialised, when the loader is disposed, when the path is malformed, when the scene is
    /// missing or when the URL is blocked by noLoaderls. Otherwise it either completes at once or
    /// passes the request to ResManager.loader.
    /// </summary>
    public void load(ResTempData dat)
	{
        if (!SandyCore.inited)
        {
            return;
        }
        
        // A disposed loader cannot be reused. Dispose sets child_Dispose_b, and nothing in this
        // class clears it again.
        if (child_Dispose_b)
        {
            SandyDebug.LogWarning("loader is dispose", dat.url);
            return;
        }

        // Both rejections are substring tests on the raw url. The second also catches any path
        // with a folder that starts with "assetbundle", such as "res/assetbundles/x".
        if (dat.url.IndexOf("/.assetbundle")!=-1)
        {
            SandyDebug.loadLog("path is error1", dat.url);
            return;
        }

        if (dat.url.IndexOf("/assetbundle") != -1)
        {
            SandyDebug.loadLog("path is error2", dat.url);
            return;
        }

        // Every load must name a scene. _dispatchComplete later drops the result when ResManager
        // reports that scene as not shown.
        if (string.IsNullOrEmpty(dat.scene))
        {
            SandyDebug.LogError("scene is null,",dat.resId);
            return;
        }

        if (string.IsNullOrEmpty(dat.getValue2()))
        {
            SandyDebug.loadLog("path is error222", dat.url);
            return;
        }
        
        // Copying isolates the caller from the url rewrites, scene override and target assignment
        // below. A fromImage caller shares its object and sees them all.
        if (fromImage)
        {
            resData = dat;
        }
        else
        {
            resData = dat.createCopyData();
        }
        
        resData.resAdds = compid.ToString();
		// Outside CN builds, every matching resLang entry rewrites the bundle folder. After the
		// first rewrite "/res/bundle/" is no longer in the url, so later matches replace nothing
		// unless res_v is empty.
		if(!SandyVer.isCN())
		{
            for (int i = 0; i < resLang.Count; i++)
            {
                if (resData.url.IndexOf(resLang[i]) != -1)
                {
                    resData.url = resData.url.Replace("/res/bundle/", StringUtils.appendString("/res/", SandyVer.res_v, "bundle/"));
                }
            }
		}

        // cacheURL keeps the normalised url with any query string still attached, because the
        // query is only split off further down.
        resData.url = StringUtils.remove2Line(resData.url);
        cacheURL = resData.url;

        resData.url = StringUtils.remove2Line(resData.url);
        resData.clientURL = StringUtils.remove2Line(resData.clientURL);
        
        
        resData.target = this;

        isLoadComplete = false;
        ecrypt = false;
        needWriteCache = false;
        force_no_writeCache = false;


        loader = null;
        webRequest = null;
        request2 = null;
        request244 = null;
        data = null;

		error = string.Empty;

        verFile = null;

        // This check runs after the per-load state has been reset, so a blocked request leaves the
        // loader cleared and silent.
        for (int i = 0; i < noLoaderls.Count; i++)
        {
            if (resData.url.IndexOf(noLoaderls[i]) != -1)
            {
                SandyDebug.loadLog("not load ", resData.resId);
                return;
            }
        }

        for (int i = 0; i < keepCachels.Count; i++)
        {
            if (resData.url.IndexOf(keepCachels[i]) != -1)
            {
                resData.scene = SandySceneEnum.scene50;
            }
        }


        // A query string is split off before the URL is resolved, and is put back further down
        // only for HTTP targets. For example, "a/b.png?v=3" gives url "a/b.png" and nocacheparam
        // "v=3", and sets haveCachePkg.
        bool haveCachePkg = false;
        string nocacheparam = string.Empty;
        string[] arr;
        if (resData.url.IndexOf("?") != -1)
        {
            haveCachePkg = true;
            arr = StringUtils.split(resData.url, '?');
            resData.url = arr[0];
            nocacheparam = arr[1];
        }
        if (string.IsNullOrEmpty(resData.url))
        {
            SandyDebug.LogError("url is null");
            return;
        }

        if (StringUtils.isAssetBundle(resData.url))
        {
            resData.loadFromAB = true;//需要加载的是一个ab
        }

        // Filled through the ref argument of VersionControl.checkNewUIFile. When true, the
        // resource is marked haveResInPKG, atlases are recorded as cache atlases in release, and
        // checkLoadAB treats the resource as present.
        bool calSandBox = false;

        // Local URLs go through checkNewUIFile when checkURLBool is set, except outside release
        // when userResourcesLoad is set, where the url is used as it stands. HTTP URLs are never
        // resolved here.
        if (!StringUtils.isHTTP(resData.url))
        {
            if (ToolUtils.isRelease())
            {
                if (resData.checkURLBool)//需要抓资源
                {
                    newURL = VersionControl.checkNewUIFile(resData.url, this, ref calSandBox);
                }
                else
                {
                    newURL = resData.url;
                }
            }
            else
            {
                if (resData.userResourcesLoad)
                {
                    newURL = resData.url;
                }
                else
                {
                    if (resData.checkURLBool)//需要抓资源
                    {
                        newURL = VersionControl.checkNewUIFile(resData.url, this, ref calSandBox);
                    }
                    else
                    {
                        newURL = resData.url;
                    }
                }
            }
        }
        else
        {
            
            newURL = resData.url;
        }

        if (calSandBox)
        {
            resData.haveResInPKG = true;
        }

		if(resData.isAtlas)
		{

            if (ToolUtils.isRelease() && newURL.IndexOf(".assetbundle")!=-1)
            {
                int chuiceid = newURL.IndexOf("/res/ui/");
                if (chuiceid > 0)
                {
                    string s1 = newURL.Substring(0, chuiceid);
                    string s2 = newURL.Substring(chuiceid);
                    s2 = s2.ToLower();
                    newURL = s1 + s2;
                }
            }
            if (resData.isCommonAtlas)
			{
				UGUIstatistics.addCommonAtlas(resData.atlas);
			}

			UGUIstatistics.addAtlasByScene(resData.atlas,resData.atlasBindCacheScene);

            if(calSandBox && ToolUtils.isRelease())
            {
                UGUIstatistics.addCacheAtlas(resData.atlas);
            }
		}

        // Global switches can force synchronous loading for every request, or for bundle URLs
        // only. A synchronous bundle load then goes through AssetBundleLoadQueue unless immLoad is
        // set.
        if (SandyLuaIO.loadNoAsync)
        {
            resData.async = false;
        }
        if (SandyLuaIO.loadABNoAsync &&StringUtils.isAssetBundle(newURL))
        {
            resData.async = false;
        }

        if (checkLoadAB(resData, newURL,calSandBox))
        {
        }

        // checkLoadAB also writes loadFromAB and async on resData, so each call has side effects.
        // Its true result means the asset must come from the UI bundle. In release that turns
        // Resources loading off unless forceUserResouces is set; elsewhere it turns Resources
        // loading on.
        if (checkLoadAB(resData, newURL, calSandBox))
        {
            if (ToolUtils.isRelease())
            {
                if (resData.forceUserResouces)
                {
                    resData.userResourcesLoad = true;
                }
                else
                {
                    resData.userResourcesLoad = false; 
                }
            }
            else
            {
                resData.userResourcesLoad = true;
            }

        }

        // Any bundle, HTTP or existing local file overrides the decision above and turns off
        // Resources loading.
        if (newURL.IndexOf(".assetbundle") != -1 || StringUtils.isHTTP(newURL) || SandyIO.exitFile2(newURL))
        {
            resData.userResourcesLoad = false;
        }

        // The query is restored only for HTTP. With noCache set and no query in the original url,
        // nocacheparam is empty and the result ends in a bare "?".
        if (StringUtils.isHTTP(newURL))
        {
            if (haveCachePkg || resData.noCache)
            {
                newURL = newURL + "?" + nocacheparam;
            }
        }
     
        newURL = StringUtils.remove2Line(newURL);

		data = null;
        request2 = null;
        request244 = null;


        if (newURL.IndexOf(".assetbundle") != -1)
        {
        }
        else
        {
            // Rebuilds the request as a UI bundle path. Lowercasing runs first, so uppercase
            // extensions are also stripped. For example, url "UI/Icon/Hero.PNG" becomes
            // "ui/icon/hero", and newURL becomes SandyServices.ui + "/ui/icon/hero.assetbundle".
            if (checkLoadAB(resData, newURL, calSandBox))
            {
                resData.url = resData.url.ToLower();
                resData.url = resData.url.Replace(".png", string.Empty);
                resData.url = resData.url.Replace(".jpg", string.Empty);
                resData.url = resData.url.Replace(".ogg", string.Empty);
                resData.url = resData.url.Replace(".mp3", string.Empty);
                newURL = StringUtils.appendString(SandyServices.ui, "/",resData.url,".assetbundle");
            }


            // An atlas already held by SandyThemeManager completes at once, without any load. The
            // reference is added to the scene's resource entry, so the atlas is counted for this
            // scene as well.
            if (resData.isAtlas)
            {
                if (SandyThemeManager.containerAtlas(resData.atlas))
                {
                    SandyDebug.loadLog("atlas aready have", resData.resId);
                    UGUIstatistics.addAtlasTotal(resData);
                    ResLoadQueue.loaderComplete(resData);
                    if (ResLoadScene.getResLoad(resData)!=null)
                    {
                        ResLoadScene.getResLoad(resData).addResRef(resData);
                    }
                    SandyEvent e = new SandyEvent(SandyEventEnum.onCompleteEvent);
                    e.data = resData;
                    e.target = this;
                    dispatchEvent(e);
                    return;
                }
                else
                {
                    // Outside release, a non-common atlas that does not come from an image
                    // completes immediately with no data loaded. The completion event carries only
                    // resData.
                    if (!fromImage)
                    {
                        if (!ToolUtils.isRelease())
                        {
                            if (resData.isAtlas)
                            {
                                if (!resData.isCommonAtlas)
                                {
                                    UGUIstatistics.addAtlasTotal(resData);
                                    ResLoadQueue.loaderComplete(resData);
                                    SandyEvent e = new SandyEvent(SandyEventEnum.onCompleteEvent);
                                    e.data = resData;
                                    e.target = this;
                                    dispatchEvent(e);
                                    return;
                                }

                            }
                        }
                    }
                }
            }
        }

        // For HTTP with noCache, the cached entry is evicted so a fresh copy is fetched. Otherwise
        // a resource that ResManager already finished is reused through loadAssetBundleComplete,
        // without any new request.
        if (StringUtils.isHTTP(newURL) && resData.noCache)
        {
            ResManager.removeFromCache(resData, true);
        }
        else
        {
            if (ResManager.checkLoadComplete(resData, false))
            {
                SandyDebug.loadLog("load already end,", newURL);
                loadAssetBundleComplete(ResManager.getResLoad(resData));
                return;
            }
        }

        SandyDebug.loadLog("SandyLoader start-2",resData.resId,resData.haveMultRes,resData.async,resData.userResourcesLoad,Time.frameCount,resData.loadFromAB);

        // ResManager takes over from here. The actual transport is chosen later, in startLoad,
        // from the newURL and resData flags set above.
        ResManager.loader(resData,false);
	}

    /// <summary>
    /// Decides whether a local resource must be pulled from the UI bundle. It returns true only in
    /// release builds that are not WindowsPlayer, for non-HTTP, non-bundle, non-zip atlases,
    /// GameObjects, textures and audio that are not present as a file (or as a package, when
    /// load2_flag5 is set). For example, a release Android texture "ui/a.png" with no local file
    /// gets loadFromAB set and returns true.
    /// </summary>
    public static bool checkLoadAB(ResTempData resData, string newURL,bool haveCachePkg)
    {
        if (!ToolUtils.isRelease() || Application.platform == RuntimePlatform.WindowsPlayer)
        {
            return false;
        }


        if (resData.isCommonAtlas && load2_flag2)
        {
            resData.loadFromAB = true;
        }

        // HTTP resources always load async and from an asset bundle, and are never redirected to
        // the UI bundle.
        if (StringUtils.isHTTP(newURL))
        {
            resData.async = true;
            resData.loadFromAB = true;
            return false;
        }

        // A resource found locally is loaded as a loose file, so the method returns false.
        // Textures and audio are still flagged loadFromAB.
        if (load2_flag5)
        {
            if (SandyIO.exitFile2(newURL) || haveCachePkg)
            {
                if (resData.type == U3dObjectEnum.Texture2D_t)
                {
                    resData.loadFromAB = true;
                }
                if (resData.type == U3dObjectEnum.AudioClip_t)
                {
                    resData.loadFromAB = true;
                }
                return false;
            }
        }
        else
        {
            if (SandyIO.exitFile2(newURL))
            {
                if (resData.type == U3dObjectEnum.Texture2D_t)
                {
                    resData.loadFromAB = true;
                }
                if (resData.type == U3dObjectEnum.AudioClip_t)
                {
                    resData.loadFromAB = true;
                }
                return false;
            }
        }

        

        // The zip test looks at resData.url, not newURL, so a zip request counts by its original
        // path even after newURL has been resolved.
        if (!StringUtils.isAssetBundle(newURL) && resData.url.IndexOf(".zip") == -1 && !StringUtils.isHTTP(newURL))
        {
            if (resData.isAtlas)
            {
                return true;
            }
            if (resData.type == U3dObjectEnum.Gameobject_t)
            {
                return true;
            }
            if (resData.type == U3dObjectEnum.Texture2D_t)
            {
                resData.loadFromAB = true;

                return true;
            }
            if (resData.type == U3dObjectEnum.AudioClip_t)
            {
                resData.loadFromAB = true;
                return true;
            }
        }
        return false;
    }

    /// <summary>
    /// Registers the frame listener that drives Update and the timeout. Resetting onFrame_n to 0
    /// starts the 60-second frame count from this call.
    /// </summary>
    private void startFrame()
    {
        if (frameId > 0)
        {
            return;
        }
        canUpdate = true;
        onFrame_n = 0;
        frameId = addFrameListener(onFrame, "SandyLoader");
        TimeManager.Instance().skipPause(frameId,true);
    }

    /// <summary>
    /// A load may proceed only while this loader and its resData are alive and the scene's resource
    /// entry still exists and is not disposed. startLoad, dispatchComplete and laterLoad2 silently
    /// do nothing when this is false.
    /// </summary>
    private bool checkEnabledLoad()
    {
        if (isDispose)
        {
            return false;
        }
        if (resData == null || child_Dispose_b)
        {
            return false;
        }
        if (ResLoadScene.getResLoad(resData) == null)
        {
            return false;
        }
        if (ResLoadScene.getResLoad(resData).isDispose)
        {
            return false;
        }
        return true;
    }

    //请求资源地址，得到的可能是文件，或ab。
    public void startLoad(bool fromQueue = false)
	{
        // Starts the transport chosen from resData flags, newURL, the build type and the platform.
        // fromQueue or resData.immLoad allows a blocking AssetBundle.LoadFromFile. Without either,
        // synchronous bundle loads are handed to AssetBundleLoadQueue.addLoader; fromQueue also
        // suppresses some log lines.
        if (!checkEnabledLoad())
        {
            return;
        }

        needWriteCache = false;
        ResLoadScene.recordStartTime(resData);
        string type = StringUtils.getTypeByURL(newURL);
        string name = StringUtils.getNameByURL(newURL);
        string clientType = string.Empty;
        if (!string.IsNullOrEmpty(resData.clientURL))
        {
            clientType = StringUtils.getTypeByURL(resData.clientURL);
        }


        // Resources loading: the async path runs a coroutine against resoucesab or Resources, and
        // the sync path completes at once. In the sync case the actual Resources.Load happens
        // inside _dispatchComplete's userResourcesLoad branch.
        if (resData.userResourcesLoad)
        {
            if(!string.IsNullOrEmpty(resData.clientURL))
            {
                needWriteCache = true;
            }

            SandyDebug.loadLog("SandyLoader userResourcesLoad:"+newURL, resData.scene,resData.async,resData.type,resData.forceUserResouces);

            if (resData.async)
            {
                startFrame();

                if (SandyCore.loadResoucesFromAB && !resData.forceUserResouces)
                {
                    loadTask = new Task(_load332());
                }
                else
                {
                    loadTask = new Task(_load2());
                }
            }
            else
            {
                if (ToolUtils.isEditor())
                {
                    SandyDebug.loadLog("async1 ", newURL);
                }
                dispatchComplete();
            }
        }
        else if (StringUtils.isHTTP(newURL))
        {
            // HTTP bundles use WWW directly. Other HTTP files are fetched into memory by type when
            // no clientURL is set; with a clientURL they are downloaded to disk first.
            resData.isHttp = true;
            if (StringUtils.isAssetBundle(newURL))
            {
                startFrame();
                SandyDebug.loadLog("load5:" + resData.resId, newURL);
                loadTask = new Task(_load());
            }
            else
            {
                initQueue();

                if (string.IsNullOrEmpty(resData.clientURL))//不需要在客户端保留
                {
                    SandyDebug.loadLog("load1:" + resData.resId, newURL);
                    startFrame();

                    if (checkIsImage(type))
                    {
                        loadTask = new Task(_load_img());
                    }
                    else if (checkIsTxt(type))
                    {
                        loadTask = new Task(_load_txt());
                    }
                    else
                    {
                        loadTask = new Task(_load());
                    }
                }
                else
                {
                    // Deleting the target first means a download never appends to or reads back an
                    // older copy of the same file.
                    if (delBefDown_flag)
                    {
                        SandyIO.DeleteFile(resData.clientURL);
                    }

                    if (!load_flag2)
                    {
                        _load444();
                    }
                    else
                    {
                        DownloadThreadPool.add(this);
                    }
                }
            }
        }
		else if(!ToolUtils.isRelease())
		{
            if (StringUtils.isAssetBundle(newURL))
            {
                if (newURL.IndexOf("jar:file://") != -1)
                {
                    newURL = newURL.Replace("jar:file://", string.Empty);
                }
                if (newURL.IndexOf("!/assets/") != -1)
                {
                    newURL = newURL.Replace("!/assets/", "!assets/");
                }

                // On PC a missing bundle file is reported as an error at once, instead of failing
                // inside LoadFromFile.
                if (ToolUtils.isPC())
                {
                    if (!SandyIO.exitFile(newURL))
                    {
                        SandyDebug.LogWarning("file not find", newURL);
                        dispatchError();
                    }
                    else
                    {
                        if (!fromQueue)
                        {
                            SandyDebug.loadLog("load455:" + resData.resId, newURL, frameId, resData.async, SandyLuaIO.loadNoAsync);
                        }
                        if (resData.async && !SandyLuaIO.loadNoAsync)
                        {
                            startFrame();
                            _loadAB();
                        }
                        else
                        {
                            if (ToolUtils.isEditor())
                            {

                                SandyDebug.loadLog("async2 ", newURL, fromQueue);
                            }
                            if (fromQueue || resData.immLoad)
                            {
                                _dispatchComplete(AssetBundle.LoadFromFile(newURL));
                            }
                            else
                            {
                                AssetBundleLoadQueue.addLoader(this);
                            }

                        }
                    }
                }
                else
                {
                    if (!fromQueue)
                    {
                        SandyDebug.loadLog("load4:" + resData.resId, newURL);
                    }
                    if (resData.async && !SandyLuaIO.loadNoAsync)
                    {
                        startFrame();
                        _loadAB();
                    }
                    else
                    {
                        if (fromQueue || resData.immLoad)
                        {
                            _dispatchComplete(AssetBundle.LoadFromFile(newURL));
                        }
                        else
                        {
                            AssetBundleLoadQueue.addLoader(this);
                        }
                    }
                }
            }
			else
        	{
				// Archives whose clientURL has no extension are unzipped by the thread manager
				// into clientURL. Progress, completion and errors come back through the queues
				// that Update drains.
				if(type=="zip" || type=="pkg")
				{
                    initQueue();

                    if (resData.unziptoCache)
					{
					}
                    else if(clientType == string.Empty)
					{
                        startFrame();

                        SandyDebug.loadLog("load333:" + resData.resId, newURL);
                        ThreadManager.Instance().unzip.unzip(newURL, resData.clientURL, progressQueue, completeQueue, errorQueue);
					}
                } 
                else if (checkIsImage(type) || checkIsSound(type))
                {
                    if (newURL.IndexOf("file:///") == -1)
                    {
                        newURL = "file:///" + newURL;
                    }
                    
                    SandyDebug.loadLog("load12:" + resData.resId, newURL);

                    startFrame();

                    loadTask = new Task(_load());
                }
				else if(type=="xml" || type=="txt" || type=="json")
				{
                    SandyDebug.loadLog("load2:" + resData.resId, newURL);
                    try
                    {
                        if (resData.isCompress4)
                        {
                            data = SEncrypt.decrypt(SandyIO.readFileByte(newURL), resData.compgress4_key, false);
                        }
                        else
                        {
                            data = SandyIO.LoadFile(newURL);
                        }
                    }
					catch(Exception e)
					{
                        SandyDebug.loadLog(e.ToString());
						dispatchError();
						return;
					}

					dispatchComplete();
				}
				else
                {
                    SandyDebug.loadLog("load123:" + resData.resId, newURL);
                    startFrame();
                    loadTask = new Task(_load2());
				}
			}
		}
        else//读取客户端跟本地缓存文件。
        {
            if (type == "zip" || type == "pkg")
            {
                initQueue();
                if (resData.unziptoCache)
                {
                    SandyDebug.loadLog("load7:" + newURL, resData.clientURL, resData.scene);
                    try
                    {
                        cacheBytes = SandyIO.readFileByte(newURL);
                    }
                    catch (Exception e)
                    {
                        SandyDebug.loadLog(e.ToString());
                        dispatchError();
                        return;
                    }
                    dispatchComplete();
                }
                else if (clientType == string.Empty)//压缩包采用直接解压到缓存
                {

                    // An empty clientType means clientURL has no file extension, and the archive
                    // is extracted into it on a worker thread.
                    startFrame();
                    SandyDebug.loadLog("load72:" + newURL, resData.clientURL, resData.scene);
                    ThreadManager.Instance().unzip.unzip(newURL, resData.clientURL, progressQueue, completeQueue, errorQueue);
                }
                else if(newURL.IndexOf("jar:file://")==-1)
                {
                    SandyDebug.loadLog("load73:" + newURL, resData.clientURL, resData.scene);
                    if (ToolUtils.isMacEditor() || ToolUtils.isIphone())
                    {
                        newURL = newURL.Replace("file:///", "/");
                    }

                    try
                    {
                        SandyIO.copyFile(newURL, resData.clientURL);
                    }
                    catch(Exception e)
                    {
                        SandyDebug.loadLog(e.ToString());
                        dispatchError();
                        return;
                    }
                    dispatchComplete();
                }
                else
                {
                    if (SandyCore.instance.modelLocator != null && SandyCore.instance.modelLocator.ecrypt)
                    {
                        ecrypt = true;
                    }

                    SandyDebug.loadLog("load99:" + resData.resId, newURL, resData.clientURL);

                    if (!string.IsNullOrEmpty(resData.clientURL))
                    {
                        needWriteCache = true;
                    }

                    startFrame();
                    loadTask = new Task(_load());
                }
            }
            else if (StringUtils.isAssetBundle(newURL))
            {
                if (SandyCore.instance.modelLocator != null && SandyCore.instance.modelLocator.ecrypt)
                {
                    ecrypt = true;
                }
                newURL = StringUtils.remove2Line(newURL);
                if (!fromQueue)
                {
                    SandyDebug.loadLog("load6:" + resData.resId, newURL, verFile != null, resData.async);
                }

                // checkFlag2 selects between reading the bundle from updateFile at offset start
                // and loading it from the in-memory fileBy. read2 runs only when the in-memory
                // form will be needed.
                if (verFile != null)
                {
                    if (!BundleGroupLoader.checkFlag2(resData))
                    {
                        verFile.read2();
                    }
                    // A positive start marks a usable update record. Its fullPath is recorded on
                    // the scene's asset data before the bundle is opened.
                    if (verFile.start > 0)
                    {

                        if (ResLoadScene.getResLoad(resData) != null && ResLoadScene.getResLoad(resData).assetData != null)
                        {
                            ResLoadScene.getResLoad(resData).assetData.updateVerFile_id = verFile.fullPath;
                        }

                        if (resData.async && !SandyLuaIO.loadNoAsync)
                        {
                            dispatchEvent(SandyEventEnum.loadChangeEvent1);
                            startFrame();
                            _load33();
                        }
                        else
                        {
                            dispatchEvent(SandyEventEnum.loadChangeEvent1);
                            if (fromQueue || resData.immLoad)
                            {
                                if (BundleGroupLoader.checkFlag2(resData))
                                {
                                    _dispatchComplete(AssetBundle.LoadFromFile(verFile.updateFile, 0, verFile.start));
                                }
                                else
                                {
                                    _dispatchComplete(AssetBundle.LoadFromMemory(verFile.fileBy));
                                }
                                if (load_flag3)
                                {
                                    verFile.Dispose();
                                }
                            }
                            else
                            {
                                AssetBundleLoadQueue.addLoader(this);
                            }
                        }
                    }
                    else
                    {

                        SandyDebug.loadLog("LoadFromMemory byte is null", newURL);
                    }

                }
                else
                {
                    if (newURL.IndexOf("jar:file://") != -1)
                    {
                        newURL = newURL.Replace("jar:file://", string.Empty);
                    }
                    if (newURL.IndexOf("!/assets/") != -1)
                    {
                        newURL = newURL.Replace("!/assets/", "!assets/");
                    }

                    if (ToolUtils.isMacEditor() || ToolUtils.isIphone())
                    {
                        if (newURL.IndexOf("file:///") != -1)
                        {
                            newURL = newURL.Replace("file:///", "/");
                        }
                    }
                    if (ToolUtils.isPC())
                    {
                        if (!SandyIO.exitFile(newURL))
                        {
                            SandyDebug.LogWarning("file not find2", newURL);
                            dispatchError();
                        }
                        else
                        {
                            if (resData.async && !SandyLuaIO.loadNoAsync)
                            {
                                startFrame();
                                _loadAB();
                            }
                            else
                            {
                                if (fromQueue || resData.immLoad)
                                {
                                    _dispatchComplete(AssetBundle.LoadFromFile(newURL));
                                }
                                else
                                {
                                    AssetBundleLoadQueue.addLoader(this);
                                }
                            }
                        }

                    }
                    else
                    {

                        if (resData.async && !SandyLuaIO.loadNoAsync)
                        {
                            startFrame();
                            _loadAB();
                        }
                        else
                        {
                            if (fromQueue || resData.immLoad)
                            {
                                _dispatchComplete(AssetBundle.LoadFromFile(newURL));
                            }
                            else
                            {
                                AssetBundleLoadQueue.addLoader(this);
                            }
                        }
                    }
                }
            }
			else
			{
                // The Windows player reads non-media files synchronously. Decryption applies only
                // to TextAsset requests with isCompress4; other types are read as text.
                if (ToolUtils.isWinPlayer())
                {
                    if (checkIsImage(type) || checkIsSound(type))
                    {
                        if (newURL.IndexOf("file:///") == -1)
                        {
                            newURL = "file:///" + newURL;
                        }
                        SandyDebug.loadLog("load125:" + resData.resId, newURL);
                        startFrame();
                        loadTask = new Task(_load());
                    }
                    else
                    {
                        SandyDebug.loadLog("load22:" + resData.resId, newURL);
                        try
                        {
                            if (resData.type == U3dObjectEnum.TextAsset_t)
                            {
                                if (resData.isCompress4)
                                {
                                    data = SEncrypt.decrypt(SandyIO.readFileByte(newURL), resData.compgress4_key, false);
                                }
                                else
                                {
                                    data = SandyIO.LoadFile(newURL);
                                }
                            }
                            else
                            {
                                data = SandyIO.LoadFile(newURL);
                                
                            }
                        }
                        catch (Exception e)
                        {
                            SandyDebug.loadLog(e.ToString());
                            dispatchError();
                            return;
                        }
                        dispatchComplete();
                    }
                }
                else
                {
                    if (newURL.IndexOf("jar:file://") == -1)
                    {
                        if (newURL.IndexOf("file://") == -1)
                        {
                            newURL = "file:///" + newURL;
                        }
                        SandyDebug.loadLog("load8:" + resData.resId, newURL, resData.clientURL);
                        if (!string.IsNullOrEmpty(resData.clientURL))
                        {
                            needWriteCache = true;
                        }
                        startFrame();
                        loadTask = new Task(_load());
                    }
                    else
                    {
                        if (SandyCore.instance.modelLocator != null && SandyCore.instance.modelLocator.ecrypt)
                        {
                            ecrypt = true;
                        }

                        SandyDebug.loadLog("load9:" + resData.resId, newURL, resData.clientURL);

                        if (!string.IsNullOrEmpty(resData.clientURL))
                        {
                            needWriteCache = true;
                        }

                        startFrame();
                        loadTask = new Task(_load());
                    }
                }
			}
		}
	}

    /// <summary>
    /// Called with a DownloadFile worker once this loader is queued in DownloadThreadPool. Storing
    /// it in file lets the thread callbacks tell live downloads from ones already stopped by
    /// stopFrame, which clears file.
    /// </summary>
    public void startDownload(DownloadFile download)
    {
        if (child_Dispose_b)
        {
            return;
        }
        if (resData == null)
        {
            return;
        }

        startFrame();

        SandyDebug.loadLog("load11:" + newURL, "client:" + resData.clientURL, resData.scene);

        // The ArrayList order is newURL, clientURL, progress, complete and error queues, then crc,
        // and it must match what download.push reads.
        ArrayList arr = new ArrayList();
        arr.Add(newURL);
        arr.Add(resData.clientURL);
        arr.Add(progressQueue);
        arr.Add(completeQueue);
        arr.Add(errorQueue);
        arr.Add(resData.crc);
        file = download;
        download.push(arr);
    }
    
    /// <summary>
    /// Downloads newURL into clientURL through a fresh BundleGroupLoader. isCompress2 is passed
    /// through, and the result arrives through _loadABEnd2 or _loadABEnd2_e.
    /// </summary>
    private void _load444()
    {
        if (bundleLoader != null)
        {
            bundleLoader.removeAllEventListener();
        }
        bundleLoader = BundleGroupLoaderTask.newLoader(resData);

        bundleLoader.addEventListener(SandyEventEnum.onCompleteEvent, _loadABEnd2);
        bundleLoader.addEventListener(SandyEventEnum.onErrorEvent, _loadABEnd2_e);

        bundleLoader.LoadFromWWW(newURL,resData.clientURL, resData.isCompress2);
    }

    /// <summary>
    /// The error text is cleared, so getError falls back to loader.error, which is null on this
    /// path.
    /// </summary>
    private void _loadABEnd2_e(SandyEvent e)
    {
        error = string.Empty;

        dispatchError();
    }

    /// <summary>
    /// Events are accepted only when they match both the current newURL and clientURL, so a stale
    /// request is ignored. A downloaded image, sound or text file that is not download-only is
    /// reloaded from clientURL through startLoad, with cache writing disabled.
    /// </summary>
    private void _loadABEnd2(SandyEvent e)
    {
        if ((string)e.data2 == newURL && (string)e.data3 == resData.clientURL)
        {
            string type = StringUtils.getTypeByURL(newURL);
            if (checkIsImage(type) || checkIsSound(type) || checkIsTxt(type))
            {
                if (!resData.onlyDownload)
                {
                    newURL = resData.clientURL;
                    force_no_writeCache = true;
                    startLoad();
                    return;
                }
            }
            dispatchComplete();
        }
    }


    private IEnumerator _load2()
	{
        // Every load coroutine checks isDispose before starting and again after its yield, because
        // the loader can be disposed while the request is pending. In both cases it unloads
        // instead of completing.
        if (isDispose)
        {
            SandyDebug.loadLog("load _load123123123", newURL);
            unload();
            yield break;
        }
        SandyDebug.loadLog("load _load22222",newURL);
        
        if (resData.type == U3dObjectEnum.Gameobject_t)
        {
            request2 = Resources.LoadAsync(resData.getValue2(), ClassUtils.getU3dObjType(resData.type));
        }
        else if (resData.type == U3dObjectEnum.Texture2D_t)
        {
            request2 = Resources.LoadAsync(resData.getValue2(), ClassUtils.getU3dObjType(resData.type));
        }
        else if (resData.type == U3dObjectEnum.Material_t)
        {
            request2 = Resources.LoadAsync(resData.getValue2(), ClassUtils.getU3dObjType(resData.type));
        }
        else if (resData.type == U3dObjectEnum.TextAsset_t)
        {
            request2 = Resources.LoadAsync(resData.getValue2(), ClassUtils.getU3dObjType(resData.type));
        }
        else if (resData.type == U3dObjectEnum.AudioClip_t)
        {
            request2 = Resources.LoadAsync(resData.getValue2(), ClassUtils.getU3dObjType(resData.type));
        }

        // Types outside the five listed leave request2 null. The coroutine then resumes on the
        // next frame and dispatches nothing.
        yield return request2;
        stopFrame();

        if (isDispose)
        {
            SandyDebug.LogWarning("load error3", newURL);
            unload();
        }
        else
        {
            if (request2 != null)
            {
                dispatchComplete();
            }
        }
	}

    private IEnumerator _load332()
    {
        // Same flow as _load2, but the asset is read from the shared resoucesab bundle; it is used
        // when SandyCore.loadResoucesFromAB is set and forceUserResouces is not.
        if (isDispose)
        {
            unload();
            yield break;
        }
        SandyDebug.loadLog("load _load22222", newURL);

        
        if (resData.type == U3dObjectEnum.Gameobject_t)
        {
            request244 = ResManager.resoucesab.LoadAssetAsync(resData.getValue2(), ClassUtils.getU3dObjType(resData.type));
        }
        else if (resData.type == U3dObjectEnum.Texture2D_t)
        {
            request244 = ResManager.resoucesab.LoadAssetAsync(resData.getValue2(), ClassUtils.getU3dObjType(resData.type));
        }
        else if (resData.type == U3dObjectEnum.Material_t)
        {
            request244 = ResManager.resoucesab.LoadAssetAsync(resData.getValue2(), ClassUtils.getU3dObjType(resData.type));
        }
        else if (resData.type == U3dObjectEnum.TextAsset_t)
        {
            request244 = ResManager.resoucesab.LoadAssetAsync(resData.getValue2(), ClassUtils.getU3dObjType(resData.type));
        }
        else if (resData.type == U3dObjectEnum.AudioClip_t)
        {
            request244 = ResManager.resoucesab.LoadAssetAsync(resData.getValue2(), ClassUtils.getU3dObjType(resData.type));
        }

        yield return request244;
        stopFrame();

        if (isDispose)
        {
            SandyDebug.LogWarning("load error3", newURL);
            unload();
        }
        else
        {
            if (request244 != null)
            {
                dispatchComplete();
            }
        }
    }

    private void stoploadTask()
    {
        if (loadTask!=null)
        {
            loadTask.Stop();
            loadTask = null;
        }
    }

    /// <summary>
    /// Opens the bundle from verFile asynchronously. It returns without any event when verFile was
    /// cleared, and only the completion listener is attached.
    /// </summary>
    private void _load33()
    {
        if (verFile == null)
        {
            return;
        }

        if (bundleLoader != null)
        {
            bundleLoader.removeAllEventListener();
        }
        bundleLoader = BundleGroupLoaderTask.newLoader(resData);

        bundleLoader.addEventListener(SandyEventEnum.onCompleteEvent, _loadABEnd);


        bundleLoader.LoadFromMemoryAsync(newURL,verFile);
    }

    //请求资源地址，得到的可能是文件，或ab。
    private IEnumerator _load()
	{
        // Generic WWW fetch for HTTP bundles and local file URLs. isHttp is set on every path, and
        // the WWW is shared through resData.wwwloader.
        if (isDispose)
        {
            unload();
            yield break;
        }

        if (ToolUtils.isPC())
        {
            SandyDebug.loadLog(">>>www,", resData.resId);

        }

        resData.isHttp = true;

		loader = new WWW(newURL);
        resData.wwwloader = loader;
		yield return loader;

        stopFrame();        
		error = string.Empty;

		// Reading loader.error is wrapped because it can throw. Any failure is treated as no
		// error.
		if(loader!=null)
		{
			try
			{
				error=loader.error;
			}
			catch(Exception)
			{

			}
		}

		// The error test comes before the dispose test, so a disposed loader whose request failed
		// still raises an error.
		if(!string.IsNullOrEmpty(error))
		{
            SandyDebug.loadLog("www error",error,newURL);
            dispatchError();
			yield break;
		}

        if (isDispose)
        {
            try
            {
                if (loader!=null)
                {
                    loader.Dispose();
                }
            }
            catch (Exception)
            {

            }
            
            unload();
        }
        else
        {
            dispatchComplete();
        }

	}


    private IEnumerator _load_img()
    {
        // Fetches a remote image as a non-readable texture, with loadTimeout. _dispatchComplete
        // reads the texture from the download handler when the request type is Texture2D.
        if (isDispose)
        {
            unload();
            yield break;
        }

        if (ToolUtils.isPC())
        {
            SandyDebug.loadLog(">>>_load_img,", resData.resId);

        }

        webRequest = UnityWebRequest.GetTexture(newURL,true);
        webRequest.timeout = loadTimeout;
        resData.webRequest = webRequest;
        yield return webRequest.Send();

        stopFrame();
        error = string.Empty;


        if (webRequest != null)
        {
            try
            {
                error = webRequest.error;
            }
            catch (Exception)
            {

            }
        }

        if (!string.IsNullOrEmpty(error))
        {
            SandyDebug.loadLog("_load_img error", error, newURL);
            dispatchError();
            yield break;
        }

        if (isDispose)
        {
            if (webRequest != null)
            {
                webRequest.Dispose();
            }

            unload();
        }
        else
        {
            dispatchComplete();
        }

    }

    /// <summary>
    /// Fetches remote xml, txt or json with loadTimeout. For TextAsset requests _dispatchComplete
    /// takes the downloaded text as assetText.
    /// </summary>
    private IEnumerator _load_txt()
    {
        if (isDispose)
        {
            unload();
            yield break;
        }

        if (ToolUtils.isPC())
        {
            SandyDebug.loadLog(">>>_load_txt,", resData.resId);

        }
        webRequest = UnityWebRequest.Get(newURL);
        webRequest.timeout = loadTimeout;
        resData.webRequest = webRequest;
        yield return webRequest.Send();

        stopFrame();
        error = string.Empty;


        if (webRequest != null)
        {
            try
            {
                error = webRequest.error;
            }
            catch (Exception)
            {

            }
        }

        if (!string.IsNullOrEmpty(error))
        {
            SandyDebug.loadLog("_load_txt error", error, newURL);
            dispatchError();
            yield break;
        }

        if (isDispose)
        {
            if (webRequest!=null)
            {
                webRequest.Dispose();
            }
            
            unload();
        }
        else
        {
            dispatchComplete();
        }

    }

	/// <summary>
	/// Opens a local bundle asynchronously through a fresh BundleGroupLoader. _dispatchComplete
	/// later reads bundleLoader.assetBundle.
	/// </summary>
	private void _loadAB()
	{
        if (bundleLoader!=null)
        {
            bundleLoader.removeAllEventListener();
        }
        bundleLoader = BundleGroupLoaderTask.newLoader(resData);
		
		bundleLoader.addEventListener(SandyEventEnum.onCompleteEvent,_loadABEnd);
        bundleLoader.LoadFromFileAsync(newURL);
	}

	/// <summary>
	/// The completion is accepted only for the current newURL, so an event from an earlier bundle
	/// request does not complete this one.
	/// </summary>
	private void _loadABEnd(SandyEvent e)
	{
		if((string)e.data2==newURL)
		{
			dispatchComplete();
		}
	}

	/// <summary>
	/// Worker threads report through these queues. The handlers bound in initQueue run when Update
	/// calls each queue's Update, so they execute on the main thread only while the frame listener
	/// is active.
	/// </summary>
	private RequestMessageQueue progressQueue;
	private RequestMessageQueue completeQueue;
	private RequestMessageQueue errorQueue;
    private RequestMessageQueue decFileQueue;


	private DownloadFile file;
    private string cacheURL = string.Empty;

    /// <summary>
    /// Raw bytes kept for callers of getBytes: an archive read for unzip-to-cache, WWW bytes moved
    /// here before that unzip, or isCompress3 text. unload clears them.
    /// </summary>
    private byte[] cacheBytes = null;
    /// <summary>
    /// Lazily parsed form of downfileType, shared by all loaders.
    /// </summary>
    public static string[] downfileType_a;
    public bool child_Dispose_b;

    /// <summary>
    /// Download progress arrives as a 0-100 value and is turned into a fraction rounded to two
    /// places. For example, 57.3 gives 0.57 and "57%". Messages from the unzip worker are not
    /// DownloadFile, so they report 0.
    /// </summary>
    public void onLoadProgressByThread(IRequestMessage f, object obj)
	{
        double n = 0;
        if (f is DownloadFile)
		{
            if (file == null)
            {
                return;
            }
            // Messages arriving after stopFrame cleared file are dropped, so a stopped download
            // cannot raise progress.
            n = Math.Round(Convert.ToDouble((f as DownloadFile).progress) / Convert.ToDouble(100), 2);
        }
        string t = (int)(n*100)+"%";
        SandyEvent e = new SandyEvent(SandyEventEnum.onProgressEvent);
        e.data = Convert.ToSingle(n);
        e.data2 = t;
        e.target = this;
        dispatchEvent(e);
    }

    /// <summary>
    /// Type tests are exact, case-sensitive matches on the extension from getTypeByURL, so "PNG"
    /// does not count as an image.
    /// </summary>
    private  bool checkIsImage(string type)
    {
        if (type == "jpg" || type == "png")
        {
            return true;
        }
        return false;
    }

    private bool checkIsSound(string type)
    {
        if (type == "ogg" || type == "mp3" || type == "amr")
        {
            return true;
        }
        return false;
    }

    private bool checkIsTxt(string type)
    {
        if (type == "xml" || type == "txt" || type == "json")
        {
            return true;
        }
        return false;
    }

	/// <summary>
	/// Completion from a download or unzip worker. A downloaded image or sound that is not
	/// download-only is reloaded from clientURL, and any other result is stored in data and
	/// resData.data before dispatchComplete runs.
	/// </summary>
	public void onLoadCompleteByThread(IRequestMessage f,object obj)
	{
		if(f is DownloadFile)
		{
            if (file == null)
            {
                return;
            }

            string type = StringUtils.getTypeByURL(newURL);
            // Unlike _loadABEnd2, text files are not reloaded here; their worker result is used
            // directly.
            if (checkIsImage(type) || checkIsSound(type))
            {
                if (!resData.onlyDownload)
                {
                    newURL = resData.clientURL;
                    force_no_writeCache = true;
                    startLoad();
                    return;
                }
            }


            data = obj;
            resData.data = obj;
            
        }
        else
        {
            data = obj;
            resData.data = obj;
        }

        dispatchComplete();
    }

    /// <summary>
    /// Only DownloadFile messages carry error text, and a stopped download (file cleared) is
    /// ignored. The pool is told about the failure before the abort test runs.
    /// </summary>
    public void onLoadErrorByThread(IRequestMessage f, object obj)
    {
        error = string.Empty;
        if (f is DownloadFile)
        {
            if (file == null)
            {
                return;
            }

            if (obj != null)
            {
                error = obj.ToString();
            }
            DownloadThreadPool.downloadError(this);
        }

        

        if (!string.IsNullOrEmpty(error))
        {
            // A download whose error text contains "Aborted" ends silently, with no error event.
            if (error.IndexOf("Aborted") != -1)//主动断开的文件，没有执行任何操作了
            {
                return;
            }
            RalreLinMonoBehaviour.LogWarning(newURL, error);
        }
        dispatchError();
    }

    /// <summary>
    /// Forces Dispose after targetFrameRate * 60 frames. At 30 fps that is 1800 frames, about 60
    /// seconds. The count is in frames, so a lower real frame rate stretches the wall time.
    /// </summary>
    private void onFrame(params object[] args)
	{
        if (onFrame_n >= 0)
        {
            onFrame_n++;
            // Dispose calls unload, which calls stopFrame and removes this listener, so the count
            // stops at the timeout.
            if (onFrame_n >= SandyEngConfig.targetFrameRate * 60)
            {
                onFrame_n = -1;
                Dispose();
                return;
            }
        }

        Update();

    }

    /// <summary>
    /// Drains every worker queue first, then reports WWW or web-request progress, so thread
    /// callbacks run on the main thread in a fixed order each frame.
    /// </summary>
    public override void Update()
    {
        base.Update();

        if (progressQueue != null)
        {
            progressQueue.Update();
        }

        if (completeQueue != null)
        {
            completeQueue.Update();
        }

        if (errorQueue != null)
        {
            errorQueue.Update();
        }
        if (decFileQueue!=null)
        {
            decFileQueue.Update();
        }

        if (loader!=null || webRequest != null)
        {
            onLoadProgress();
        }
    }


    /// <summary>
    /// Progress is reported only while the frame listener is active, before completion, and while a
    /// WWW or web request exists. Bundle, Resources and thread loads report through other routes.
    /// </summary>
    private void onLoadProgress()
    {
        if (!canUpdate)
        {
            return;
        }

        if (loader == null && webRequest == null)
        {
            return;
        }
        if (isLoadComplete)
        {
            return;
        }

        float n = 0;
        string t = string.Empty;

        // Reading WWW progress can throw once the request has been disposed. The frame is then
        // skipped silently.
        if (loader!=null)
        {
            try
            {
                n = loader.progress;
                t = (int)(n * 100) + "%";
            }
            catch (Exception)
            {
                return;
            }
        }else if (webRequest != null)
        {
            n = webRequest.downloadProgress;
            t = (int)(n * 100) + "%";
        }
        
        SandyEvent e1 = new SandyEvent(SandyEventEnum.onProgressEvent);
		e1.data = n;
		e1.data2 = t;
        e1.target = this;
        dispatchEvent(e1);
    }

	/// <summary>
	/// Marks the request failed in ResLoadQueue and stops the frame, then logs the transport error
	/// and notifies ResManager, then raises onErrorEvent carrying resData.
	/// </summary>
	private void dispatchError()
	{
        ResLoadQueue.loaderError(resData);

        stopFrame();

        if (loader != null)
        {
            try
            {
                RalreLinMonoBehaviour.LogWarning(loader.error, resData.resId);
            }
            catch (Exception)
            {

            }
        }else if (webRequest != null)
        {
            RalreLinMonoBehaviour.LogWarning(webRequest.error, resData.resId);
        }
        // Both flags are switched off only for the duration of ResManager.loaderError, and
        // switched back on before this loader dispatches its own error event.
        removeAllEvtEnabled = false;
        ResData.enabled_targetDispose = false;
        ResManager.loaderError(resData,false);
        ResData.enabled_targetDispose = true;
        removeAllEvtEnabled = true;

        SandyEvent e = new SandyEvent(SandyEventEnum.onErrorEvent);
        e.data = resData;
        e.target = this;
        dispatchEvent(e);
    }

    /// <summary>
    /// Error path for a shared bundle load. Unlike dispatchError it does not notify ResManager, and
    /// its event carries no data.
    /// </summary>
    public void loadAssetBundleError(ResLoadAssetBundle d)
    {
        ResLoadQueue.loaderError(resData);
        stopFrame();

        if (loader!=null)
        {
            if (ToolUtils.isEditor())
            {
                RalreLinMonoBehaviour.LogWarning(loader.error, resData.resId);
            }
        }else if (webRequest != null)
        {
            if (ToolUtils.isEditor())
            {
                RalreLinMonoBehaviour.LogWarning(webRequest.error, resData.resId);
            }
        }



        SandyEvent e = new SandyEvent(SandyEventEnum.onErrorEvent);
        e.target = this;
        dispatchEvent(e);
    }

    /// <summary>
    /// When request2 is null, this writes the bytes the WWW loader produced, if there is a loader.
    /// </summary>
    private void writeCache()
    {
        if (needWriteCache)
        {
            if (!force_no_writeCache)
            {
                // Only TextAsset results from Resources are written, as text. A WWW result is
                // written as raw bytes, and web-request results are never written to the cache.
                if (request2 != null)
                {
                    if (resData.type == U3dObjectEnum.TextAsset_t)
                    {
                        SandyIO.CreateFile(resData.clientURL, request2.asset.ToString(), false, false);
                    }
                    else
                    {
                        SandyDebug.LogWarning("writecache is error", newURL);
                    }
                }else if (loader != null)
                {
                    SandyIO.CreateFileByByte(resData.clientURL, loader.bytes);
                }
                
                SandyDebug.loadLog("write cache,", resData.clientURL);
            }
        }
    }

    /// <summary>
    /// cacheBytes wins when set. Otherwise the bytes of the WWW result are returned, so a WWW
    /// request must still exist.
    /// </summary>
    public byte[] getBytes()
    {
        if (cacheBytes!=null)
        {
            return cacheBytes;
        }
        return loader.bytes;
    }

    public void clearCacheBytes()
    {
        cacheBytes = null;
    }

    /// <summary>
    /// Unzip-to-cache completes in two passes. The first moves the WWW bytes into cacheBytes,
    /// disposes the WWW, starts the unzip and returns. The unzip completion then comes back through
    /// completeQueue and calls this method again, and that second call finishes normally.
    /// </summary>
    private void dispatchComplete()
	{
        if (!checkEnabledLoad())
        {
            return;
        }

        SandyDebug.loadLog("SandyLoader , dispatchComplete", resData.resId,loader != null, webRequest !=null);

        // The unzip receives this loader, and its progress and errors return through the same
        // queues, so startFrame must run again for Update to drain them.
        if (resData.unziptoCache && !unziptoCached)
        {
            unziptoCached = true;
            if (loader != null)
            {
                cacheBytes = loader.bytes;
                loader.Dispose();
                loader = null;
            }
            startFrame();
            SandyDebug.loadLog("load79:" + newURL, resData.clientURL, resData.scene);

            if (SandyCore.useNewLuaLoader)
            {
                ThreadManager.Instance().unzip.unzipToCacheNew(newURL, progressQueue, completeQueue, errorQueue, this);
            }
            else
            {
                ThreadManager.Instance().unzip.unzipToCache(newURL, progressQueue, completeQueue, errorQueue, this);
            }

            return;
        }

        // Setting this before _dispatchComplete enables getAudio's WWW decode and stops further
        // progress events.
        isLoadComplete = true;

        if (!unziptoCached)
        {
            writeCache();
        }
		_dispatchComplete();
	}

    /// <summary>
    /// The decrypted result arrives here from the worker thread and goes straight to
    /// _dispatchComplete, skipping dispatchComplete's enable check and cache write.
    /// </summary>
    private void decFileQueueByThread(IRequestMessage f, object obj)
    {
        data = obj;
        _dispatchComplete();
    }

    private string c_assName = string.Empty;
    public void laterLoad(UnityEngine.Object obj = null)
    {
    }

    /// <summary>
    /// Synchronously loads the asset named in c_assName from resData.asset and stores it in the
    /// field matching the request type. TextAsset requests are stored as the object's string form.
    /// </summary>
    public void laterLoad2()
    {
        if (!checkEnabledLoad())
        {
            return;
        }

        UnityEngine.Object o = resData.asset.LoadAsset(c_assName);
        if (resData.type == U3dObjectEnum.Texture2D_t)
        {
            resData.assetTexure = o as Texture2D;
        }
        else if (resData.type == U3dObjectEnum.TextAsset_t)
        {
            resData.assetText = o.ToString();
        }
        else if (resData.type == U3dObjectEnum.AudioClip_t)
        {
            resData.assetClip = (object)o as AudioClip;
        }
        else
        {
            resData.gameObj = o;
        }
        _dispatchComplete2();
    }

    /// <summary>
    /// Fills resData from whichever transport produced a result, tested in this order: WWW, web
    /// request, Resources, resource bundle, group loader or explicit bundle, then synchronous
    /// Resources. A result for a scene that is no longer shown is thrown away and evicted instead.
    /// </summary>
    private void _dispatchComplete(AssetBundle ab = null)
    {
        

        stopFrame();



        ResLoadQueue.loaderComplete(resData);


        // When the scene is gone, the loader disposes itself and removes the cache entry, so no
        // completion event is raised.
        if (!ResManager.sceneIsShow(resData.scene))
        {
            SandyDebug.loadLog("complete not in scene,", resData.resId,resData.scene);
            disposeAndDelCache(false);
            return;
        }



        // loader.assetBundle is read even for non-bundle data, and any exception in this block is
        // only logged. Completion continues with whatever fields were already set.
        if (loader != null && !ecrypt)
        {
            try
            {
                AssetBundle ab2 = loader.assetBundle;
                resData.asset = ab2;


                resData.assetTexure = getTexture();

                if (resData.type == U3dObjectEnum.TextAsset_t)
                {

                    // isCompress3 keeps the raw bytes in cacheBytes for the caller to decode, and
                    // isCompress4 decrypts with compgress4_key. Plain text is taken from
                    // loader.text.
                    if (resData.isCompress3)
                    {
                        cacheBytes = loader.bytes;
                    }
                    else if (resData.isCompress4)
                    {
                        resData.assetText = SEncrypt.decrypt(loader.bytes, resData.compgress4_key, false);
                    }
                    else
                    {
                        resData.assetText = loader.text;
                    }
                }
                else if (resData.type == U3dObjectEnum.Gameobject_t)
                {

                    resData.assetText = resData.url;
                }
                if (resData.type == U3dObjectEnum.AudioClip_t)
                {
                    resData.assetClip = getAudio();
                }

            }
            catch (Exception e)
            {
                SandyDebug.LogWarning("assetbundle error", resData.resId, e);
            }
        }
        else if(webRequest!=null && !ecrypt)
        {
            // A texture that cannot be read from the download handler becomes an error, and
            // completion stops here.
            if (resData.type == U3dObjectEnum.Texture2D_t)
            {
                try
                {
                   resData.assetTexure = DownloadHandlerTexture.GetContent(webRequest);
                }catch(Exception)
                {
                    dispatchError();
                    return;
                }
            }else if (resData.type == U3dObjectEnum.TextAsset_t)
            {
                resData.assetText= webRequest.downloadHandler.text;
            }
        }
        else if (request2 != null)
        {
            if (resData.type == U3dObjectEnum.Gameobject_t)
            {
                data = request2.asset as GameObject;
                if (resData.isAtlas)
                {
                    resData.assetText = "this atlas loaded";
                }
            }
            else if (resData.type == U3dObjectEnum.Texture2D_t)
            {
                data = request2.asset as Texture2D;
                resData.assetTexure = request2.asset as Texture2D;
            }
            else if (resData.type == U3dObjectEnum.Material_t)
            {
                data = request2.asset as Material;
            }
            else if (resData.type == U3dObjectEnum.TextAsset_t)
            {
                data = request2.asset as TextAsset;
                resData.assetText = (request2.asset as TextAsset).ToString();
            }
            else if (resData.type == U3dObjectEnum.AudioClip_t)
            {
                data = request2.asset as AudioClip;
                resData.assetClip = getAudio();
            }
        }
        else if (request244!=null)
        {
            if (resData.type == U3dObjectEnum.Gameobject_t)
            {
                data = request244.asset as GameObject;
                if (resData.isAtlas)
                {
                    resData.assetText = "this atlas loaded";
                }
            }
            else if (resData.type == U3dObjectEnum.Texture2D_t)
            {
                data = request244.asset as Texture2D;
                resData.assetTexure = request244.asset as Texture2D;
            }
            else if (resData.type == U3dObjectEnum.Material_t)
            {
                data = request244.asset as Material;
            }
            else if (resData.type == U3dObjectEnum.TextAsset_t)
            {
                data = request244.asset as TextAsset;
                resData.assetText = (request244.asset as TextAsset).ToString();
            }
            else if (resData.type == U3dObjectEnum.AudioClip_t)
            {
                data = request244.asset as AudioClip;
                resData.assetClip = getAudio();
            }
        }
        else if (bundleLoader != null || ab!=null)
        {
            // The bundle comes from the group loader if there is one, otherwise from the bundle
            // passed in by a synchronous LoadFromFile or LoadFromMemory call.
            AssetBundle ab2 = null;
            if (bundleLoader != null)
            {
                ab2 = bundleLoader.assetBundle;
            }
            else if (ab != null)
            {
                ab2 = ab;
            }

            resData.asset = ab2;

            // Downloaded files such as zip or json need no asset extraction. A newURL ending in
            // ".pkg", for example, goes straight to _dispatchComplete2.
            string type = StringUtils.getTypeByURL(newURL);
            if (downfileType_a == null)
            {
                downfileType_a = StringUtils.split(downfileType, ',');
            }

            bool calv = false;
            for (int i = 0; i < downfileType_a.Length; i++)
            {
                if (downfileType_a[i] == type)
                {
                    calv = true;
                }
            }

            if (calv)
            {
                _dispatchComplete2();
                return;
            }

            if (ab2 == null)
            {
                RalreLinMonoBehaviour.LogWarning("ab2 not find asset", type, resData.resId);
            }

            // A bundle without a mainAsset is searched for its asset. Unless fromAssetLoader is
            // set on an async request, the first path containing ".prefab" is used, else the first
            // name. For example, ["a/icon.png","a/panel.prefab"] selects "a/panel.prefab".
            bool isDone = false;
            if (resData.asset != null)
            {
                if (!fromAssetLoader || !resData.async)
                {
                    if (resData.asset.mainAsset == null)
                    {
                        string[] arr = resData.asset.GetAllAssetNames();
                        if (arr.Length > 0)
                        {
                            string ass = arr[0];

                            for (int i = 0; i < arr.Length; i++)
                            {
                                if (arr[i].IndexOf(".prefab") != -1)
                                {
                                    ass = arr[i];
                                    break;
                                }
                            }
                          
                            ResManager.loaderComplete2(resData);

                            // Async non-texture requests load the chosen asset in
                            // _dispatchComplete3. Textures and synchronous requests load it at
                            // once through laterLoad2. ResManager.loaderComplete2 runs before
                            // either.
                            if (resData.async && resData.type != U3dObjectEnum.Texture2D_t)
                            {
                                loadTask = new Task(_dispatchComplete3(ass));
                            }
                            else
                            {
                                c_assName = ass;
                                laterLoad2();
                            }

                            isDone = true;
                            return;
                        }
                        else
                        {
                            RalreLinMonoBehaviour.LogWarning("ab1 not find asset", resData.resId);
                        }
                    }
                }
            }

            // Bundles that have a mainAsset, or that fail the search above, fill the texture, text
            // and audio fields through the getter fallbacks.
            if (!isDone)
            {
                resData.assetTexure = getTexture();
                if (resData.type == U3dObjectEnum.TextAsset_t)
                {
                    resData.assetText = getText();
                }

                resData.assetClip = getAudio();
            }
        }
        else if(resData.userResourcesLoad && !resData.async)
        {
            // Synchronous Resources requests do their actual load here. For each type, resoucesab
            // is used when loadResoucesFromAB is set and forceUserResouces is not. An isCompress
            // text is decompressed before it is stored.
            if (resData.type == U3dObjectEnum.Gameobject_t)
            {
                if (SandyCore.loadResoucesFromAB && !resData.forceUserResouces)
                {
                    data = ResManager.resoucesab.LoadAsset(resData.getValue2(), ClassUtils.getU3dObjType(resData.type)) as GameObject;
                }
                else
                {
                    data = Resources.Load(resData.getValue2(), ClassUtils.getU3dObjType(resData.type)) as GameObject;
                }
                
                if (resData.isAtlas)
                {
                    resData.assetText = "this atlas loaded";
                }
            }
            else if (resData.type == U3dObjectEnum.Texture2D_t)
            {
                if (SandyCore.loadResoucesFromAB && !resData.forceUserResouces)
                {
                    data = ResManager.resoucesab.LoadAsset(resData.getValue2(), ClassUtils.getU3dObjType(resData.type)) as Texture2D;
                }
                else
                {
                    data = Resources.Load(resData.getValue2(), ClassUtils.getU3dObjType(resData.type)) as Texture2D;
                }
                
                resData.assetTexure = data as Texture2D;
            }
            else if (resData.type == U3dObjectEnum.Material_t)
            {
                if (SandyCore.loadResoucesFromAB && !resData.forceUserResouces)
                {
                    data = ResManager.resoucesab.LoadAsset(resData.getValue2(), ClassUtils.getU3dObjType(resData.type)) as Material;
                }
                else
                {
                    data = Resources.Load(resData.getValue2(), ClassUtils.getU3dObjType(resData.type)) as Material;
                }
            }
            else if (resData.type == U3dObjectEnum.TextAsset_t)
            {
                if (SandyCore.loadResoucesFromAB && !resData.forceUserResouces)
                {
                    data = ResManager.resoucesab.LoadAsset(resData.getValue2(), ClassUtils.getU3dObjType(resData.type)) as TextAsset;
                }
                else
                {
                    data = Resources.Load(resData.getValue2(), ClassUtils.getU3dObjType(resData.type)) as TextAsset;
                }
                
                if(resData.isCompress)
                {
                    resData.assetText = SandyLuaUtil.Decompress((data as TextAsset).ToString());
                }
                else
                {
                    resData.assetText = (data as TextAsset).ToString();
                }
            }
            else if (resData.type == U3dObjectEnum.AudioClip_t)
            {
                if (SandyCore.loadResoucesFromAB && !resData.forceUserResouces)
                {
                    data = ResManager.resoucesab.LoadAsset(resData.getValue2(), ClassUtils.getU3dObjType(resData.type)) as AudioClip;
                }
                else
                {
                    data = Resources.Load(resData.getValue2(), ClassUtils.getU3dObjType(resData.type)) as AudioClip;
                }
                resData.assetClip = getAudio();
            }
        }
        
        _dispatchComplete2();
	}

    /// <summary>
    /// Loads one named asset from resData.asset asynchronously and stores it by request type. A
    /// missing loader state, bundle, request or asset unloads the loader instead of completing.
    /// </summary>
    private IEnumerator _dispatchComplete3(string assName)
    {
        if (isDispose || loadTask == null || resData == null)
        {
            unload();
            yield break;
        }

        if (resData.asset == null)
        {
            unload();
            yield break;
        }

        AssetBundleRequest request1 = resData.asset.LoadAssetAsync(assName);
        
        
        yield return request1;

        // stoploadTask clears loadTask once the asset arrives, so a later stopFrame has nothing to
        // stop.
        stoploadTask();
        if (request1 == null)
        {
            unload();
            yield break;
        }

        UnityEngine.Object data2 = request1.asset;


        if (data2 == null)
        {
            unload();
            yield break;
        }

        if (resData.type == U3dObjectEnum.Texture2D_t)
        {
            resData.assetTexure = data2 as Texture2D;
        }
        else if (resData.type == U3dObjectEnum.TextAsset_t)
        {
            resData.assetText = ((object)data2).ToString();
        }
        else if (resData.type == U3dObjectEnum.AudioClip_t)
        {
            resData.assetClip = data2 as AudioClip;
        }
        else
        {
            resData.gameObj = data2;
        }

        _dispatchComplete2();
    }

    /// <summary>
    /// Final step shared by every success path. It registers atlases with SandyThemeManager,
    /// notifies ResManager, and raises onCompleteEvent carrying resData.
    /// </summary>
    private void _dispatchComplete2()
    {



        bool complete_flag = false;
        // Fonts notify ResManager only when loaded from Resources, and complete_flag then stops
        // the generic notification below from firing a second time.
        if (resData.isFont)
        {
            if (resData.userResourcesLoad)
            {
                complete_flag = true;
                ResManager.assetloaderComplete(resData, data as UnityEngine.Object);
            }
        }
        else if (resData.isAtlas)
        {
            if (resData.userResourcesLoad && data != null)
            {
                SandyThemeManager.putAtlas(resData, data as UnityEngine.Object);
                complete_flag = true;
                ResManager.assetloaderComplete(resData, data as UnityEngine.Object);
            }
            else
            {
                if (data != null)
                {
                    SandyThemeManager.putAtlas(resData, data as UnityEngine.Object);
                    complete_flag = true;
                    ResManager.assetloaderComplete(resData, data as UnityEngine.Object);
                }
                else
                {
                    // An atlas without a direct object is taken from the bundle's mainAsset, then
                    // from gameObj. If neither exists an error is logged, but the completion event
                    // still fires.
                    if (resData.asset != null)
                    {
                        if (resData.asset.mainAsset != null)
                        {
                            SandyThemeManager.putAtlas(resData, resData.asset.mainAsset);
                        }
                        else
                        {

                            if (resData.gameObj != null)
                            {
                                GameObject g = resData.gameObj as GameObject;

                                SandyThemeManager.putAtlas(resData, g);
                            }
                            else
                            {
                                SandyDebug.LogError("SandyLoader _dispatchComplete 133 resData.asset is null", resData.resId);
                            }
                        }
                    }
                    else
                    {
                        SandyDebug.LogError("SandyLoader _dispatchComplete 12 resData.asset is null", resData.resId);
                    }
                }
            }

        }

        // ResManager.loaderComplete runs only for requests marked isCache.
        if (resData.isCache)
        {
            ResManager.loaderComplete(resData);
        }

        // Resources loads that neither the font nor the atlas branch reported notify ResManager
        // exactly once here.
        if (resData.userResourcesLoad && complete_flag == false)
        {
            ResManager.assetloaderComplete(resData, data as UnityEngine.Object);
        }



        SandyEvent e = new SandyEvent(SandyEventEnum.onCompleteEvent);
        e.data = resData;
        e.target = this;


        dispatchEvent(e);
    }

    /// <summary>
    /// Completes from a load that ResManager already holds. This loader's own transport is cleared,
    /// and the shared asset data is copied into resData.
    /// </summary>
    public void loadAssetBundleComplete(ResLoadAssetBundle d)
    {
        ResLoadQueue.loaderComplete(resData);
        ResLoadScene.addResRef(resData);
        stopFrame();
        clearLoader();

        // Only the handle and the decoded fields are copied. The shared entry keeps ownership of
        // the bundle.
        resData.isHttp = d.assetData.isHttp;
        resData.asset = d.assetData.getAsset();
        resData.assetTexure = d.assetData.assetTexure;
        resData.assetText = d.assetData.assetText;
        resData.assetClip = d.assetData.assetClip;
        if (resData.isAtlas)
        {
                if (d.assetData.u3dObj != null)
                {
                    SandyThemeManager.putAtlas(resData, d.assetData.u3dObj);
                }
                else if (d.assetData.gameObj != null)
                {
                    SandyThemeManager.putAtlas(resData, d.assetData.gameObj);
                }
                else
                {
                    SandyDebug.LogWarning("asset atlas not find", resData.resId);
                }

        }

        SandyDebug.loadLog("sandyloader,loadAssetBundleComplete2", resData.resId, fromAssetLoader, resData.assetTexure!=null);
        SandyEvent e = new SandyEvent(SandyEventEnum.onCompleteEvent);
        e.data = resData;
        e.target = this;

        dispatchEvent(e);
    }

    /// <summary>
    /// Stops everything this loader drives: the frame listener, the coroutine and any active
    /// download. Clearing file makes later thread messages for that download be ignored.
    /// </summary>
    private void stopFrame()
	{
        canUpdate = false;
        stoploadTask();
		removeFrameListener(frameId);
		frameId = 0;
        if (file!=null)
        {
            file.stopload(newURL,resData.clientURL);
        }
        
        file = null;
        onFrame_n = -1;
    }

    public void stopLoad()
    {
        stopFrame();
        stoploadTask();
    }
    /// <summary>
    /// Full release: transport state and cached bytes are cleared, the loader is removed from the
    /// bundle queue and the load queue, and ResManager is told to unload. unload2 keeps cacheBytes
    /// and asks ResManager to start the next unload instead.
    /// </summary>
    public void unload()
    {
        c_assName = string.Empty;
        disposeLoad();

        data = null;
        cacheBytes = null;
        isLoadComplete = false;
		
        AssetBundleLoadQueue.removeLoader(this);
        ResLoadQueue.loaderUnload(resData);
        ResManager.loaderUnload(resData,this);
    }

    public void unload2()
    {
        c_assName = string.Empty;
        disposeLoad();
        
        data = null;
        isLoadComplete = false;

        ResManager.loaderStartNextUnload(resData, this);
    }

    private void disposeLoad()
    {
        stopFrame();
        clearLoader();
    }

    /// <summary>
    /// Disposes the WWW and the web request, swallowing any exception from either, and stops any
    /// download, so it is safe to call repeatedly.
    /// </summary>
    public void clearLoader()
    {
        if (file != null)
        {
            file.stopload(newURL, resData.clientURL);
        }

        file = null;
        request2 = null;
        request244 = null;
        if (webRequest!=null)
        {
            try
            {
                webRequest.Dispose();
            }
            catch (Exception)
            {

            }
        }
        webRequest = null;
        if (loader!=null)
        {
            try
            {
                loader.Dispose();
            }
            catch (Exception)
            {

            }
        }
        loader = null;
    }

    public void disposeAndDelCacheFromImage(bool imm =false)
    {
        if (resData != null)
        {
            ResManager.removeFromCache(resData, imm);
        }
        Dispose();

    }

    /// <summary>
    /// Stops any download first, so the worker stops writing clientURL before the cache entry is
    /// removed and the loader is disposed.
    /// </summary>
    public void disposeAndDelCache(bool imm=false)
    {
		if (file != null)
		{
			file.stopload (newURL, resData.clientURL);
		}

		file = null;

        if (resData != null)
        {
            ResManager.removeFromCache(resData, imm);
        }
        Dispose();

    }

    /// <summary>
    /// Matches on resIdNoScene, so a loader for the same resource in any scene counts as disposable
    /// for d.
    /// </summary>
    public bool checkCanDispose(ResData d)
    {
        if (resData!=null && d!=null && resData.resIdNoScene == d.resIdNoScene)
        {
            return true;
        }

        return false;
    }

	/// <summary>
	/// child_Dispose_b is set before unload runs, so a reentrant Dispose call during unload returns
	/// at once. A second call on a disposed loader also returns at once.
	/// </summary>
	public override void Dispose()
	{
        if (isDispose)
        {
            return;
        }
        
        if (child_Dispose_b)
        {
            return;
        }
        
        child_Dispose_b = true;

        unload();
        base.Dispose();
	}



    /// <summary>
    /// Text is looked up in order: a string in data, a TextAsset in data, the WWW text unless
    /// isCompress4, and finally resData.assetText. Non-text requests return an empty string.
    /// </summary>
    public string getText()
    {
        if (resData==null)
        {
            return string.Empty;
        }
        if (resData.type!=U3dObjectEnum.TextAsset_t)
        {
            RalreLinMonoBehaviour.LogWarning("load cont error not textasset",url);
            return string.Empty;
        }
        if (data != null)
        {
            if (data.GetType() == typeof(string))
            {
                return data as string;
            }
            if (data.GetType() == typeof(TextAsset))
            {
                return (data as TextAsset).text;
            }
        }

		string s=string.Empty;
        if (loader!=null && !resData.isCompress4)
        {
            s = loader.text;
        }
		
		if(!string.IsNullOrEmpty(s))
		{
			return s;
		}

        s = resData.assetText;
        return s;
    }

    /// <summary>
    /// The recorded error wins. Otherwise the live WWW error is returned, and an empty string when
    /// no WWW exists.
    /// </summary>
    public string getError()
    {
		if(!string.IsNullOrEmpty(error))
		{
			return error;
		}
		
        if (loader!=null)
        {
            return loader.error;
        }
        return string.Empty;
    }


    /// <summary>
    /// The texture is taken from the first source present: data, assetTexure, the bundle's
    /// mainAsset, the WWW result, then the web request. A WWW texture with known size is built in a
    /// platform format, and the WWW is disposed after the texture is taken.
    /// </summary>
    public Texture2D getTexture()
    {
        if (resData.type != U3dObjectEnum.Texture2D_t)
        {
            return null;
        }
        if (data != null && data.GetType() == typeof(Texture2D))
        {
            return data as Texture2D;
        }

        if (resData.assetTexure != null)
        {
            return resData.assetTexure;
        }

        if (resData.asset != null && resData.asset.mainAsset != null)
        {
            return resData.asset.mainAsset as Texture2D;
        }

        if (loader!=null)
        {
            // With imgSizeW and imgSizeH set, the texture is allocated at that size. For example,
            // 256 x 128 on Android gives an ETC2_RGBA8 texture that is then filled by LoadImage
            // from the decompressed bytes, or by LoadImageIntoTexture.
            if (resData.imgSizeW > 0 && resData.imgSizeH>0)
            {

                byte[] content = null;
                if (resData.isCompress2)
                {
                    content = SandyLuaUtil.deCompressBytes(loader.bytes);

                    if (content == null)
                    {
                        return null;
                    }
                }


                Texture2D assetTexure = null;
                // The format follows the first platform test that matches. Without a size, the
                // WWW's non-readable texture is used directly.
                if (ToolUtils.isAndroid())
                {
                    assetTexure = new Texture2D(resData.imgSizeW, resData.imgSizeH, TextureFormat.ETC2_RGBA8, false, false);
                }
                else if (ToolUtils.isPC())
                {
                    assetTexure = new Texture2D(resData.imgSizeW, resData.imgSizeH, TextureFormat.DXT5, false, false);
                }
                else if (ToolUtils.isIphone())
                {
                    assetTexure = new Texture2D(resData.imgSizeW, resData.imgSizeH, TextureFormat.PVRTC_RGBA4, false, false);
                }
                else if (ToolUtils.isWinPlayer())
                {
                    assetTexure = new Texture2D(resData.imgSizeW, resData.imgSizeH, TextureFormat.RGBA32, false,false);
                }
                assetTexure.Apply(false, true);
                if (resData.isCompress2)
                {
                    assetTexure.LoadImage(content);
                }
                else
                {
                    loader.LoadImageIntoTexture(assetTexure);
                }
                
                resData.assetTexure = assetTexure;
                loader.Dispose();
                
            }
            else
            {
                // A null non-readable texture leaves the WWW alive, and the method falls through
                // to return assetTexure.
                Texture2D c = loader.textureNonReadable;
                if (c != null)
                {
                    resData.assetTexure = c;
                    loader.Dispose();
                    return c;
                }
            }
        }
        else if(webRequest!=null)
        {
            return DownloadHandlerTexture.GetContent(webRequest);
        }

        return resData.assetTexure;
    }

    /// <summary>
    /// The clip is looked up in order: data, the bundle's mainAsset, the stored assetClip, then a
    /// lazy decode of the WWW result. Non-audio requests return null.
    /// </summary>
    public AudioClip getAudio()
    {
        if (resData.type != U3dObjectEnum.AudioClip_t)
        {
            return null;
        }

        if (data != null && data.GetType()==typeof(AudioClip))
        {
            return data as AudioClip;
        }

        if (resData.asset != null && resData.asset.mainAsset != null)
        {
            return resData.asset.mainAsset as AudioClip;
        }

        if (resData.assetClip != null)
        {
            return resData.assetClip;
        }

        // The WWW result is decoded as OGG Vorbis, and only after isLoadComplete is set. A failed
        // decode is swallowed and the stored assetClip is returned instead.
        if (loader!=null && isLoadComplete)
        {
            try
            {
                AudioClip c=null;
                c = loader.GetAudioClip(false, true, UnityEngine.AudioType.OGGVORBIS);
                if (c != null)
                {
                    resData.assetClip = c;
                    return c;
                }
            }catch(Exception)
            {

            }
        }
        

        return resData.assetClip;
    }
    
    public AssetBundle getAssetbundle()
    {
        return resData.asset;
    }

    public override GameObject getGameObject()
    {
        if (resData == null)
        {
            return null;
        }
        if (resData.asset != null)
        {
            return resData.asset.mainAsset as GameObject;
        }
        else
        {
            return null;
        }
    }

    public void __load22() { }
    public void __load23() { }
    /// <summary>
    /// Prototype objects loaded from bundles, keyed by res_v plus path and shared by every loader.
    /// Later requests for the same path instantiate from this cache without opening the bundle
    /// again.
    /// </summary>
    public static Dictionary<string, UnityEngine.Object> objFromAB_map = new Dictionary<string, UnityEngine.Object>();
    /// <summary>
    /// Returns a new instance of the first prefab (or first asset) in a UI bundle. On PC and the
    /// Windows player without forcePC it loads from Resources instead. The bundle path is built by
    /// lowercasing; for example, res_v "v1/" and _ph "Panel/Main" give
    /// ".../res/ui/v1/panel/main.assetbundle".
    /// </summary>
    public GameObject getGameObjectFromAssetBundle(string _ph)
    {
        string fullPath = SandyVer.res_v + _ph;
        if (ToolUtils.isPC() || ToolUtils.isWinPlayer())
        {
            if (!SandyCore.forcePC)
            {
                return GameObject.Instantiate(Resources.Load(fullPath)) as GameObject;
            }
        }

        // A cached prototype is instantiated directly, so each bundle is opened at most once per
        // path.
        if (objFromAB_map.ContainsKey(fullPath))
        {
            return GameObject.Instantiate(objFromAB_map[fullPath]) as GameObject;
        }
        

        string url = SandyServices.getGamePathURL()+"/res/ui/"+fullPath.ToLower() + ".assetbundle";

        AssetBundle b = null;
        bool flag = false;
    
        SandyDebug.loadLog("getGameObjectFromAssetBundle1", url, flag);

        if (ToolUtils.isRelease())
        {
            url = VersionControl.checkNewUIFile(url, this, ref flag);
        }

        url = SandyServices.getPhoneUrl(url);

        SandyDebug.loadLog("getGameObjectFromAssetBundle2", url, flag);

        // When the version lookup reports an updated copy, the bundle is read from verFile, using
        // the same file-offset or memory choice as startLoad.
        if (flag)
        {
            if (!BundleGroupLoader.checkFlag2(resData))
            {
                verFile.read2();
            }
            if (BundleGroupLoader.checkFlag2(resData))
            {
                b = AssetBundle.LoadFromFile(verFile.updateFile, 0, verFile.start);
            }
            else
            {
                b = AssetBundle.LoadFromMemory(verFile.fileBy);
            }
        }
        else
        {
            b = AssetBundle.LoadFromFile(url);
        }
        // An empty bundle returns null and adds nothing to objFromAB_map, so the next call tries
        // to open the bundle again.
        string[] arr = b.GetAllAssetNames();
        if (arr.Length > 0)
        {
            string ass = arr[0];

            for (int i = 0; i < arr.Length; i++)
            {
                if (arr[i].IndexOf(".prefab") != -1)
                {
                    ass = arr[i];
                    break;
                }
            }
            objFromAB_map.Add(fullPath, b.LoadAsset(ass));

            return GameObject.Instantiate(objFromAB_map[fullPath]) as GameObject;
        }

        return null;
    }
}
