/*
 * Carries one resource request through the loading system: where to load it from, which scene owns
 * it, how to post-process it, and the objects that come back. Its identity properties build cache
 * keys from the cleaned url, assetId and scene, and getURL tidies the url the first time it runs.
 * ResManager uses resId to find the shared load entry. Instances are reset for reuse through
 * clear, duplicated whole through createCopyData, and partly copied into another request or a
 * ResData through copy, copy2 and copy3.
 */
using System;
using UnityEngine;
using System.Collections;

/// <summary>
/// 加载WWW类
/// </summary>
public class ResTempData
{
    /// <summary>
    /// Called with the loaded object and this request. createCopyData copies the delegate
    /// reference, so a copy calls the same handlers.
    /// </summary>
    public DataCallback dataCallback;
    public DataCallback dataCallback2;
    public int dataProxyId;

    //新增解压密码
    public string Password;
    //数据滞留时间=-1，不滞留
    public float avoidTime = -1;
    //位图TEXTURE大小
    public int imgSizeW;
    public int imgSizeH;
    //场景删除时，释放资源。
    public bool destroyOnChangeScene = true;
	/// <summary>
	/// Part of resId, so requests for one url under different scenes use different cache keys.
	/// </summary>
	public string scene;
    //使用对象池唯一标识符
    public string poolSign;
	public string url = string.Empty;
	public bool forceUserResouces;
	public bool haveResInPKG;
	/// <summary>
	/// Cached result of getResType; clear empties it so the type is worked out again.
	/// </summary>
	string _fileType = string.Empty;
	//文本数据
	public string dataStr = string.Empty;
	public float volume = 1.0f;
	public bool soundLoop = true;
    public bool soundOnly = false;
    public bool sceneSound = false;
    
    public bool isPeiyin;
    public bool popSound;
    public bool forcePlayFromStart;
	public Transform parent;
	//为WWW资源。
	public AssetBundle asset;//assetBundle
	public Texture2D assetTexure;
	string _assetText;
	public AudioClip assetClip;

    //声音播放等级。
    public int soundLevel;
    public float soundStep;
    

    public bool isCache = true;
    public string clientURL = string.Empty;
    public bool onlyDownload;
    public bool isEXP;
    /// <summary>
    /// When false, ResManager.checkResHaveUpdate skips VersionControl and reports no update.
    /// </summary>
    public bool checkURLBool = true;
	public string assetId = string.Empty;
	public string assetId2 = string.Empty;


	//其他
	protected UnityEngine.Object _gameObj;

    public string lip_s;
	public WWW wwwloader;
    public UnityEngine.Networking.UnityWebRequest webRequest;
	
	public bool isHttp;

	/// <summary>
	/// Starts as U3dObjectEnum.Gameobject_t, and clear restores that value.
	/// </summary>
	int _type = U3dObjectEnum.Gameobject_t;
	//-------------------------------------------
    /// <summary>
    /// 参考对象，用于加载器添加到资源参考。
    /// </summary>
    public object target;
	//卸载资源用的参考
    public object data;
    /// <summary>
    /// Created lazily by addTarget. Every copy method assigns the same list object, so adding to
    /// one request's targets also changes its copies.
    /// </summary>
    public ArrayList targets;
	public Transform transform;
	string _atlas;
    public string atlasBindCacheScene;//从atlas加载，绑定的场景

    public bool isFont;
    public bool isSwf;
    public bool noCache;
    public bool notInstantiate;
	
	//是否异步加载，不能用UNITYASYNC，因为不同方式的加载逻辑也不同，项目加载一直采用SETREDIRECT，面项目归一化到这种方式
	public bool async = true;
    public bool forceAsync;
    public bool immLoad;
    public string crc = string.Empty;
    public bool unziptoCache;
    public bool loadFromAB;
    bool _userResourcesLoad;

    public string resAdds = string.Empty;
    public bool haveMultRes;
    public bool isCompress;
    public bool isCompress2;
    public bool isCompress3;
    
    public bool isCompress4;
    public string compgress4_key = string.Empty;
    

    public bool isCommonAtlas;

    //是否已删除
    bool _removed;

    /// <summary>
    /// 视频中相机主角的位置和旋转
    /// </summary>
    public Vector3 camPos;
    public Quaternion camRot = Quaternion.identity;
    public float fieldOfView;

    public string url2 = string.Empty;

    /// <summary>
    /// Default threshold; clear restores the same 0.008 value.
    /// </summary>
    public float lip_minThresold = 0.008f;

    public string getResType()
    {
        // The type is worked out from url only on the first call. Later url changes do not alter
        // it until clear empties the cache.
        if (string.IsNullOrEmpty(_fileType))
            _fileType = StringUtils.getTypeByURL(url);
        return _fileType;
    }
    public string assetText
    {
        get
        {
            return _assetText;
        }
        set
        {
            _assetText = value;
        }
    }
    public virtual UnityEngine.Object gameObj
    {
        get { return _gameObj; }
        set { _gameObj = value; }
    }
    /// <summary>
    /// 类型标记，data里的数据类型
    /// </summary>
    public int type
    {
        get { return _type; }
        set { _type = value; }
    }

    public void addTarget(object obj)
    {
        // The list is created on the first add, so targets stays null for a request that never got
        // a target; duplicates are allowed.
        if (targets == null)
            targets = new ArrayList();
        targets.Add(obj);
    }

    public delegate void DataCallback(UnityEngine.Object go, ResTempData d);


    public string atlas
    {
        get
        {
            return _atlas;
        }
        set
        {
            // Null or empty becomes string.Empty and anything else is stored lower-cased, so
            // "UI/Main" reads back as "ui/main". isAtlas is false only in the empty case.
            if (string.IsNullOrEmpty(value))
            {
                _atlas = string.Empty;
            }
            else
            {
                _atlas = value.ToLower();
            }

        }
    }

    public bool userResourcesLoad {
        get {
            return _userResourcesLoad;
        }
        set {
            // In non-release builds, a true value makes ResManager.checkResHaveUpdate use the url
            // as is, without a version check.
            _userResourcesLoad = value;
        }
    }
    /// <summary>
    /// 创建复制数据
    /// </summary>
    /// <returns></returns>
    public ResTempData createCopyData()
    {
        // Copies nearly every field. Reference fields such as callbacks, targets, parent, loaded
        // assets and the web loaders are shared with the copy, not duplicated.
        ResTempData d = new ResTempData();
        d.soundStep = soundStep;
        d.soundLevel = soundLevel;
        d.dataCallback = dataCallback;
        d.dataCallback2 = dataCallback2;
        d.dataProxyId = dataProxyId;
        d.Password = Password;
        d.avoidTime = avoidTime;
        d.imgSizeW = imgSizeW;
        d.imgSizeH = imgSizeH;
        d.destroyOnChangeScene = destroyOnChangeScene;
        d.scene = scene;
        d.poolSign = poolSign;
        d.url = url;
        d.forceUserResouces = forceUserResouces;
        d.haveResInPKG = haveResInPKG;
        d._fileType = _fileType;
        d.dataStr = dataStr;
        d.volume = volume;
        d.soundLoop = soundLoop;
        d.soundOnly = soundOnly;
        d.sceneSound = sceneSound;

        d.isPeiyin = isPeiyin;
        d.popSound = popSound;
        d.forcePlayFromStart = forcePlayFromStart;


        d.parent = parent;
        d.asset = asset;
        d.assetTexure = assetTexure;
        d.assetText = assetText;
        d.assetClip = assetClip;
        d._gameObj = _gameObj;
        d.isCache = isCache;
        d.clientURL = clientURL;
        d.onlyDownload = onlyDownload;
        d.checkURLBool = checkURLBool;
        d.assetId = assetId;
        d.assetId2 = assetId2;
        d.wwwloader = wwwloader;
        d.webRequest = webRequest;
        d.isHttp = isHttp;
        d._type = _type;
        d.target = target;
        d.data = data;
        d.transform = transform;
        d._atlas = _atlas;
        d.atlasBindCacheScene = atlasBindCacheScene;
        d.isFont = isFont;
        d.isSwf = isSwf;
        d.noCache = noCache;
        d.notInstantiate = notInstantiate;
        d.async = async;
        d.forceAsync = forceAsync;
        d.immLoad = immLoad;
        d.crc = crc;
        d.unziptoCache = unziptoCache;
        d.loadFromAB = loadFromAB;
        d._userResourcesLoad = _userResourcesLoad;
        d.resAdds = resAdds;
        d.haveMultRes = haveMultRes;
        d.isCompress = isCompress;
        d.isCommonAtlas = isCommonAtlas;
        d.url2 = url2;
        d.targets = targets;

        d.lip_s = lip_s;
        d.lip_minThresold = lip_minThresold;

        d.isCompress2 = isCompress2;
        d.isCompress3 = isCompress3;
        d.isCompress4 = isCompress4;
        d.compgress4_key = compgress4_key;

        return d;
    }
    /// <summary>
    /// 清除内部VAR
    /// </summary>
    public void clear()
    {
        // Sets each listed field back to the value its initialiser gives, for example avoidTime
        // -1, async true, isCache true and volume 1, so the instance can serve a new request.
        url2 = string.Empty;
        targets = null;
        lip_s = string.Empty;
        soundLevel = 0;
        dataCallback = null;
        dataCallback2 = null;
        dataProxyId = 0;
        Password = string.Empty;
        avoidTime = -1;
        imgSizeW = 0;
        imgSizeH = 0;
        destroyOnChangeScene = true;
        scene = string.Empty;
        poolSign = string.Empty;
        url = string.Empty;
        forceUserResouces = false;
        haveResInPKG = false;
        _fileType = string.Empty;
        dataStr = string.Empty;
        volume = 1.0f;
        soundLoop = true;
        soundOnly = false;
        sceneSound = false;

        isPeiyin = false;
        popSound = false;
        forcePlayFromStart = false;

        parent = null;
        asset = null;
        assetTexure = null;
        assetText = string.Empty;
        assetClip = null;
        _gameObj = null;
        isCache = true;
        clientURL = string.Empty;
        onlyDownload = false;
        checkURLBool = true;
        assetId = string.Empty;
        assetId2 = string.Empty;
        wwwloader = null;
        webRequest = null;
        isHttp = false;
        _type = U3dObjectEnum.Gameobject_t;
        target = null;
        data = null;
        transform = null;
        _atlas = string.Empty;
        atlasBindCacheScene = string.Empty;
        isFont = false;
        isSwf = false;
        noCache = false;
        notInstantiate = false;
        async = true;
        forceAsync = false;
        immLoad = false;
        crc = string.Empty;
        unziptoCache = false;
        loadFromAB = false;

         _userResourcesLoad= false;
        resAdds = string.Empty;
        haveMultRes = false;
        isCompress = false;
        isCommonAtlas = false;

        soundStep = 0;

        //视频图片对应音频
        lip_minThresold = 0.008f;
        isCompress2 = false;
        isCompress3 = false;
        isCompress4 = false;
        compgress4_key = string.Empty;
    }

    public string getValue2()
    {
        string resdId = string.Empty;
        // Falls back to assetId when url is empty. Example: after setResoucesAB has mapped
        // "ui/icon", a url of "UI/Icon" returns "assets/gui/resources/ui/icon.png". An id with no
        // mapping comes back as given, not lower-cased.
        if (string.IsNullOrEmpty(url))
        {
            resdId = assetId;
        }
        else
        {
            resdId = url;
        }
        if (ResManager.resouce_lists.ContainsKey(resdId.ToLower()))
        {
            resdId = ResManager.resouce_lists[resdId.ToLower()];
        }
        return resdId;
    }
    public void copy(ResTempData d)
    {
        // Copies only load settings into d; d keeps its own url, assetId, callbacks and loaded
        // objects.
        d.destroyOnChangeScene = destroyOnChangeScene;
        d.scene = scene;
        d.poolSign = poolSign;
        d.isCache = isCache;
        d.type = type;
        d.isFont = isFont;
        d.atlas = atlas;
        d.notInstantiate = notInstantiate;
        d.async = async;
        d.unziptoCache = unziptoCache;
        d.crc = crc;

        d.userResourcesLoad = userResourcesLoad;
        d.resAdds = resAdds;
        d.haveMultRes = haveMultRes;

        d.isSwf = isSwf;
        d.isCompress = isCompress;
        d.avoidTime = avoidTime;
        d.isCommonAtlas = isCommonAtlas;
        d.isHttp = isHttp;

        d.imgSizeW = imgSizeW;
        d.imgSizeH = imgSizeH;
        d.haveResInPKG = haveResInPKG;

        d.loadFromAB = loadFromAB;
        d.immLoad = immLoad;
        d.forceAsync = forceAsync;

        d.soundLevel = soundLevel;
        d.soundStep = soundStep;

        d.url2 = url2;
        d.targets = targets;
        d.lip_s = lip_s;
        d.lip_minThresold = lip_minThresold;

        d.isCompress2 = isCompress2;
        d.isCompress3 = isCompress3;
        d.isCompress4 = isCompress4;
        d.compgress4_key = compgress4_key;
    }
    /// <summary>
    /// 复制到数据
    /// </summary>
    /// <param name="dd"></param>
    public void copy2(ResData dd)
    {
        // Copies into a ResData. The bundle is handed over through loadABComplete rather than by a
        // plain field assignment.
        dd.async = async;
        dd.poolSign = poolSign;
        dd.scene = scene;
        dd.destroyOnChangeScene = destroyOnChangeScene;
        dd.url = url;
        dd.loadABComplete(asset);
        dd.assetId = assetId;
        dd.target = target;
        dd.atlas = atlas;
        dd.type = type;
        dd.isSwf = isSwf;
        dd.avoidTime = avoidTime;
        dd.loadFromAB = loadFromAB;
    }
    /// <summary>
    /// 复制到数据
    /// </summary>
    /// <param name="dd"></param>
    public void copy3(ResTempData dd)
    {
        // Unlike copy, this also transfers url, assetId and the loaded asset.
        dd.poolSign = poolSign;
        dd.scene = scene;
        dd.destroyOnChangeScene = destroyOnChangeScene;
        dd.url = url;
        dd.asset = asset;
        dd.assetId = assetId;
        dd.atlas = atlas;
        dd.type = type;
        dd.isSwf = isSwf;
        dd.isCompress = isCompress;
        dd.avoidTime = avoidTime;
        dd.isCommonAtlas = isCommonAtlas;
        dd.async = async;
        dd.isHttp = isHttp;
        dd.imgSizeW = imgSizeW;
        dd.imgSizeH = imgSizeH;
        dd.haveResInPKG = haveResInPKG;
        dd.haveMultRes = haveMultRes;
        dd.loadFromAB = loadFromAB;
        dd.immLoad = immLoad;
        dd.forceAsync = forceAsync;
        dd.soundLevel = soundLevel;
        dd.soundStep = soundStep;

        dd.url2 = url2;
        dd.targets = targets;
        dd.lip_s = lip_s;
        dd.lip_minThresold = lip_minThresold;

        dd.isCompress2 = isCompress2;
        dd.isCompress3 = isCompress3;
        dd.isCompress4 = isCompress4;
        dd.compgress4_key = compgress4_key;
    }

    /// <summary>
    /// 比较DATA的URL和CORSS
    /// </summary>
    /// <param name="d"></param>
    /// <returns></returns>
    public bool equal(ResTempData d)
    {
        // Only url and clientURL are compared, so two requests that differ in scene or assetId
        // still count as equal.
        if(d == null)
        {
            return false;
        }
        if(d.url == url && d.clientURL == clientURL)
        {
            return true;
        }
        return false;
    }

    public bool isAtlas
    {
        get
        {
            // Relies on the atlas setter turning null into string.Empty.
            return !string.IsNullOrEmpty(atlas);
        }
    }

    //读取的相对于ASSET的资源路径，做资源缓存的唯一ID
    public string resId {
        get {
            // Adds the scene after a '|' separator to the scene-less key, giving the per-scene key
            // that ResManager looks entries up by.
            return StringUtils.appendString(getResId(),"|", scene);
        }
    }
    public string resIdNoAsset
    {
        get
        {
            // getResIdNoAsset is evaluated twice; an empty result is logged but still used to
            // build the key.
            if(string.IsNullOrEmpty(getResIdNoAsset()))
            {
                SandyDebug.LogError("ResTempData erro3", resId);
            }
            return StringUtils.appendString(getResIdNoAsset(), "|", scene);
        }
    }
    //ab里的相对于ASSET的资源路径
    public static bool flag1 = true;
    public string resIdNoScene_low
    {
        get
        {
            // flag1 is static, so switching it changes the casing for every instance at once.
            if(flag1)
            {
                return StringConcat.ToLower(resIdNoScene);
            }
            return resIdNoScene;
        }
    }
    public string resIdNoScene {
        get {
            
            // With no url, the key comes from assetId alone, and an error is logged if that is
            // empty too.
            if (string.IsNullOrEmpty(getURL()))
            {
                if (string.IsNullOrEmpty(assetId))
                {
                    SandyDebug.LogError("ResTempData erro1",resId);
                }
                return StringUtils.appendString(assetId, "/", string.Empty);  
            }
            return getResIdNoAsset();
        }
    }
    //ab引用时，加上引用，方便后续释放
    public string resIdNoScene2
    {
        get
        {
            // resAdds is appended, so each referencing variant gets its own key for later release.
            return StringUtils.appendString(resIdNoScene, "/", resAdds);
        }
    }
    //读取的相对于ASSET的资源路径，做资源缓存的唯一ID
    string getResId() {
        // Four cases: no url and no assetId logs an error and returns string.Empty; assetId only;
        // url only; url plus assetId.
        if (string.IsNullOrEmpty(getURL()))
        {
            if (string.IsNullOrEmpty(assetId))
            {
                SandyDebug.LogError("ResTempData erro2", assetId,url);
                return string.Empty;
            }
            return StringUtils.appendString(string.Empty, "/", assetId);
        }
        else
        {
            if (string.IsNullOrEmpty(assetId))
                return StringUtils.appendString(getURL(), "/", string.Empty);
            return StringUtils.appendString(getURL(), "/", assetId);
        }
        
    }
    //ab里的相对于ASSET的资源路径
    string getResIdNoAsset()
    {
        return StringUtils.appendString(getURL(), "/", string.Empty);
    }
    /// <summary>
    /// URL,优化文件替换，防止格式错误，有传过来
    /// </summary>
    /// <returns></returns>
    public string getURL()
    {
        // _removed makes url, assetId and assetId2 pass through remove2Line only on the first call
        // for this instance.
        if(!_removed)
        {
            _removed = true;
            url = StringUtils.remove2Line(url);
            assetId = StringUtils.remove2Line(assetId);
            assetId2 = StringUtils.remove2Line(assetId2);
        }
            // With a query string, only the part before the first '?' is returned and url itself
            // stays unchanged, extension included: "a.png?v=2" gives "a.png".
            if(url.IndexOf('?') != -1)
            {
                return StringUtils.split(url, '?')[0];
            }
        // Otherwise ".png" and ".jpg" are removed wherever they occur and the result is stored
        // back into url, so "ui/bg.png" becomes "ui/bg" for all later calls.
        url = url.Replace(".png", string.Empty);
        url = url.Replace(".jpg", string.Empty);
        return url;
    }

    public bool checkResHaveUpdate()
    {
       // Passes this instance, so the url cleaning inside ResManager.checkResHaveUpdate also
       // rewrites this url.
       return ResManager.checkResHaveUpdate(this);
    }
}
