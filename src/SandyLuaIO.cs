/*
 * Gathers static entry points, called from the Lua side, that forward to engine, SDK, socket,
 * resource and reporting code, while a few keep state of their own in static fields. Startup step
 * reports are recorded once per app version in a PlayerPrefs string, and click reports without a
 * scene are limited by frame count. Socket send helpers either pass a proxy to a connected manager
 * or, when pooling is on, clear it into a cache; receive proxies can be drawn from a matching
 * cache. Mouse, orbit and depth-of-field components are created lazily and then reused through
 * static fields, and text logs live under the cache path's img folder as GZip data.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Text;
using UnityEngine;
using LuaInterface;
using DG.Tweening;
using UnityEngine.UI;


public class SandyLuaIO
{
    public static float startLoadTime = 0f;
    public static bool flag6 = false;
    public static Font sysFont;
    public static bool isFirstInstall = false;
    public static bool isUIFixBool = false;
    /// <summary>
    /// When true, setLaterDisposeResBool always passes false to ResManager, whatever the caller
    /// asks for.
    /// </summary>
    public static bool laterDisposeResBool_f = false;
    public static bool loadNoAsync = false;
    public static bool loadABNoAsync = false;
    /// <summary>
    /// Frame number of the last report() call that had an empty scene, used to limit such calls to
    /// one every five frames.
    /// </summary>
    private static int reportFrame = 0;
    /// <summary>
    /// Holder object created on first use by addMouseControl and kept for the rest of the run;
    /// addMouseScale puts its component here.
    /// </summary>
    protected static GameObject mouseControl;
    /// <summary>
    /// Cached components, each filled on the first call to its add method and returned directly
    /// afterwards.
    /// </summary>
    private static MouseScale mouseScale;
    private static MouseOrbit mouseOrbit;
    private static DepthOfField depthField;
    //高级设置参数，渲染是否排序，true：渲染排序  false：渲染不排序
    public static bool renderSort_flag = true;
    public static string profilerLuaStr = string.Empty;
    public static int loadServerListError = 1;
    public static bool SandyImage_b1 = true;

    public static string playerName = string.Empty;
    public static void addIgnoreLuaBind(string cls)
    {
        SandyLuaBinderOne.addIgnoreLuaBind(cls);
    }

    private static int nReportMaxStep = -1;
    private static string report_max_step_key = "report_max_step_key";

    /// <summary>
    /// Reads the clips from the animator's runtime controller; rc and its controller must both be
    /// non-null or this throws.
    /// </summary>
    public static AnimationClip[] getAnimClip(Animator rc)
    {
        return rc.runtimeAnimatorController.animationClips;
    }

    public static bool registerCode(string cls)
    {
        return SandyLuaBinderOne.registerCode(cls);
    }

    //获取剩余空间大小，MB
    public static float freeDiskSpace()
    {
        // The SDK value is scaled per platform, per the note above giving MB.
        double space = GameLoading.sdk.freeDiskSpace(true);
        // On iPhone the value is divided by 1024 twice, so 2097152 gives 2; on Android it is
        // multiplied by 1024, so 3.5 gives 3584; any other platform gets a fixed 10000.
        if (ToolUtils.isIphone())
        {
            return (float)space / 1024f / 1024f;
        }
        else if (ToolUtils.isAndroid())
        {
            space = space * 1024;
            return (float)space;
        }
        return 10000;
    }

    public static void setResV(string s)
    {
        SandyVer.res_v = s;
    }

    public static string getLang()
    {
        return SandyVer.getLang();
    }

    // 获取SDK中定义的当前语言, 对应的代码为 SandyVer.getSDKLanguage()
    public static string getSDKLanguage()
    {
        return SandyVer.getSDKLanguage();
    }

	public static void setLang(string strLanguage)
    {
		SandyDebug.Log("setLang", strLanguage) ;
		// Only the codes cn and en are accepted, and the SDK language is set before the game
		// language. Any other value is only logged and leaves both unchanged.
		if (strLanguage == "cn" || strLanguage == "en") 
		{
            // 给SDK中设置语言
            SDKEventManager.SetLanguage(strLanguage);
            // 设置游戏中的语言
            SandyVer.setLang(strLanguage);
        }
        else {
            Debug.Log("SandyLuaIO.cs setLang param is error. strLanguage : " + strLanguage) ;
        }
    }

    // 获取当前版本, 在lua层对应的方法是 UtilSdk.GetCurrAppVersion()
    public static string GetCurrAppVersion()
    {
        return SandyCore.clientVersion.APPVERSION;
    }

    public static void setClearMemSpeed(int n)
    {
        SandyCore._clearMemSpeed = n;
    }
    /// <summary>
    /// Read from SandyCore on every access, so it always reflects the current game instance.
    /// </summary>
    static SandyGame game
    {
        get
        {
            return SandyCore.game;
        }
    }
    public static void setLaterDisposeResBool(bool b)
    {
        SandyDebug.Log("setLaterDisposeResBool >> ", b);
        // The static override wins over the argument: with laterDisposeResBool_f set, even a true
        // b is stored as false.
        if (laterDisposeResBool_f)
        {
            b = false;
        }
        ResManager.laterDisposeResBool = b;
    }

    public static void enabledDebug(bool b)
    {
        SandyDebug.Log("enabledDebug", b);
        // Disabling also unregisters the log callback, while enabling only turns the debug flags
        // back on and does not register it again.
        if (!b)
        {
            SandyDebug.enabled = false;
            ProfilerPanel.profile.enabled = false;
            WriteLog.unRegisterLogCallback();
        }
        else
        {
            SandyDebug.enabled = true;
            ProfilerPanel.profile.enabled = true;
        }
    }

    public static void uploadLog()
    {
        NetUtils.uploadLog(false);
    }

    public static void reflashSharedobject(string roleid, string serverid)
    {
        // The key joins product code, PC, SSF, role id and server id with underscores, so role
        // 1001 on server 7 gives a key ending in _1001_7.
        SharedObject.sharedObjectKey = SandyCore.clientVersion.PRODUCTCODE + "_" + SandyCore.clientVersion.PC + "_" + SandyCore.clientVersion.SSF + "_" + roleid + "_" + serverid;
    }

    public static string getSharedobjectKey()
    {
        return SharedObject.sharedObjectKey;
    }

    public static void addCommonAtlas(string s)
    {
        UGUIstatistics.addCommonAtlas(s);
    }

    // 游戏启动时间上报, 的key 用于仅报最先执行的日志, 发布新版本时会自动清空
    private static string GAME_START_REPORT_KEY_IDEN = "game_start_report";

    //游戏启动
    public static void gameStartReport(int nStep)
    {
        string strStep = nStep + "";
        // The stored value has the form version@steps, where steps is a comma list of already
        // reported steps, e.g. V@1,3 for steps 1 and 3 under version V.
        string strKey = PlayerPrefs.GetString(GAME_START_REPORT_KEY_IDEN, string.Empty);

        // 检测是否已经上报过了
        string strOldVersion = "-1";
        if (!string.IsNullOrEmpty(strKey))
        {
            // The text before the first @ is the version that recorded the list, and the rest is
            // the list itself.
            int nIndex = strKey.IndexOf("@");
            strOldVersion = strKey.Substring(0, nIndex);
            strKey = strKey.Substring(nIndex + 1);
        }
        string strVersion = SDKEventManager.GetVersionName();
        // With no version from the SDK the step is reported on every call and nothing is recorded,
        // since there is nothing to key the list by.
        if (string.IsNullOrEmpty(strVersion))
        {
            SandyDebug.Log("=== gameStartReport ===", " SDKEventManager.GetVersionName() is empty string.");
            // 直接上报
            ElviLix.CollectionManager.StartupCollection.Report(nStep);
            return;
        }

        // A different version discards the old list, so each step is reported again once per new
        // version.
        if (strOldVersion != strVersion)
        {
            // 版本更新了, 需要清空记录
            strKey = string.Empty;
        }
        // Wrapping both the list and the step in commas matches whole entries only: step 1 is not
        // found in ,11,3, but is found in ,1,3,.
        if (("," + strKey + ",").IndexOf("," + strStep + ",") > -1)
        {
            // 已经上报过了
            SandyDebug.Log("=== gameStartReport ===" , " " , strStep , " has been reported.");
            return;
        }
        if (string.IsNullOrEmpty(strKey))
        {
            strKey = strStep;
        }
        else
        {
            strKey = strKey + "," + strStep;
        }
        // The list is saved after reporting, prefixed with the current version; reporting step 5
        // onto list 1,3 stores V@1,3,5.
        ElviLix.CollectionManager.StartupCollection.Report(nStep);
        // 将上报的key写入 平台数据中
        PlayerPrefs.SetString(GAME_START_REPORT_KEY_IDEN, strVersion + "@" + strKey);
    }

    //游戏异常上报
    public static void gameNetworkExceptionReport(int errorCode, string errorInfo, string errorUrl)
    {
        SandyDebug.Log("=== gameNetworkExceptionReport ===", " errorCode : ", errorCode, " errorInfo : ", errorInfo, " errorUrl : ", errorUrl);
        // The error fields are assigned on the shared static collection and then read by Report,
        // so the assignments must come before the call.
        ElviLix.CollectionManager.ExceptionCollection.ErrorCode = errorCode;
        ElviLix.CollectionManager.ExceptionCollection.ErrorInfo = errorInfo;
        ElviLix.CollectionManager.ExceptionCollection.ErrorUrl = errorUrl;

        ElviLix.CollectionManager.ExceptionCollection.Report();
    }
    // 上报游戏的异常行为数据, 需要上报的字段为: error_code、error_info
    public static void gameGameBehaviourExceptionReport(string exceptionType, int errorCode, string errorUrl, string errorInfo, string extraParam)
    {
        SandyDebug.Log("=== gameGameBehaviourExceptionReport ===", " exceptionType : ", exceptionType, " errorCode : ", errorCode, " errorUrl : ", errorUrl);
        // exceptionType is not stored on the collection but passed straight to Report along with
        // the fields set here.
        ElviLix.CollectionManager.GameBehaviourExceptionCollection.ErrorCode = errorCode;
        ElviLix.CollectionManager.GameBehaviourExceptionCollection.ErrorUrl = errorUrl;
        ElviLix.CollectionManager.GameBehaviourExceptionCollection.ErrorInfo = errorInfo;
        ElviLix.CollectionManager.GameBehaviourExceptionCollection.ExtraParam = extraParam;
        ElviLix.CollectionManager.GameBehaviourExceptionCollection.Report(exceptionType);
    }

    // 上报游戏的自定义数据, 需要上报的字段和系统定义的字段一致
    public static void gameCustomBehaviourReport(int eventId, string funmelId, string extraParam = "", string moduleId = "", string buttonId = "")
    {
        SandyDebug.Log("=== gameCustomBehaviourReport ===", " eventId : ", eventId, " funmelId : ", funmelId);
        // The optional ids default to empty strings and are always assigned, so values left by an
        // earlier call are overwritten.
        ElviLix.CollectionManager.GameBehaviourCustomCollection.ButtonId = buttonId;
        ElviLix.CollectionManager.GameBehaviourCustomCollection.ModuleId = moduleId;
        ElviLix.CollectionManager.GameBehaviourCustomCollection.ExtraParam = extraParam;
        ElviLix.CollectionManager.GameBehaviourCustomCollection.Report(eventId, funmelId);
    }

    // 上报完全自定义的数据, 需要用户传入所有用到的参数, 除 extraParam里面的数据, 其它没传时是没有上报的
    public static void gameFullBehaviourReport(int eventId, string moduleId = "", string buttonId = "", string extraParam = "")
    {
        // As in gameCustomBehaviourReport, omitted ids become empty strings and replace whatever
        // the shared collection held before.
        ElviLix.CollectionManager.GameBehaviourFullCollection.ModuleId = moduleId;
        ElviLix.CollectionManager.GameBehaviourFullCollection.ButtonId = buttonId;
        ElviLix.CollectionManager.GameBehaviourFullCollection.ExtraParam = extraParam;
        ElviLix.CollectionManager.GameBehaviourFullCollection.Report(eventId);
    }

    // SDK定义的上报角色实名认证参数
    public static void SetRoleRealNameAuth(string strAuthStatus)
    {
        SDKEventManager.SetRoleRealNameAuth(strAuthStatus);
    }

    //页面上报
    public static void pageCollectionReport(string pagesID, string buttonID)
    {
        ElviLix.CollectionManager.PageCollection.Report(pagesID, buttonID);
    }

    //打开页面
    public static void openURL(string url, Rect par)
    {
        // The par rectangle is not passed on; the url goes to the SDK with four empty strings and
        // a final true.
        GameLoading.sdk.openUrl(url, string.Empty, string.Empty, string.Empty, string.Empty, true);
    }

    //停止页面 
    public static void stopURL()
    {
    }

    public static void setAssetBundleLoad(bool b)
    {
        AssetBundleLoadQueue.immCall = b;
    }

    //根据资源名称获得图集资源
    public static UIAtlas getAtlas(string at)
    {
        return SandyThemeManager.getAtlas(at);
    }

    public static Sprite getSpite(string _ss)
    {
        string a = _ss;
        string b = string.Empty;
        // The name is split at the last dot: "icons.sword" looks up atlas "icons" and sprite
        // "sword". Without a dot the whole name is the atlas and the sprite name is empty.
        if(a.LastIndexOf(".") != -1)
        {
            b = a.Substring(a.LastIndexOf(".") + 1) ;
            a = a.Substring(0, a.LastIndexOf(".")) ;
        }
        UIAtlas u = SandyThemeManager.getAtlas(a);
        // A missing atlas gives null instead of a lookup on it.
        if(u == null)
        {
            return null;
        }
        return u.getSprite(b);
    }

    public static string GetHierarchy(GameObject obj)
    {
        return UGUITools.GetHierarchy(obj);
    }

    public static string GetCurrentHierarchy()
    {
        GameObject obj = null;
        // Prefers the UI object currently selected in the event system and falls back to the
        // object under the single pointer; double quotes are then removed from the path.
        if (UnityEngine.EventSystems.EventSystem.current.currentSelectedGameObject != null)
        {
            obj = UnityEngine.EventSystems.EventSystem.current.currentSelectedGameObject;
        }
        else
        {
            obj = SandyInputManager.OnePointColliderObject();
        }
        return UGUITools.GetHierarchy(obj).Replace("\"", string.Empty);
    }

    public static void sendProfilerMsg(int tp, string s)
    {
        // Messages are dropped when no ProfilerUpload instance exists.
        if (ProfilerUpload.instance == null) return;
        ProfilerUpload.instance.sendMsg(tp, s);
    }

    private static void logSocket()
    {
    }

    public static SandySocketSendDataProxy getSocketSendDataProxy(short msg, short msgBackCode = 0)
    {
        // msgBackCode defaults to 0 when the caller gives no reply code.
        return SandySocketManager.getSocketSendData(msg, msgBackCode);
    }

    public static SandySocketReceiveDataProxy createSocketReceiveDataProxy(ByteArray buf)
    {
        SandySocketReceiveDataProxy d;
        // With byteArrayData_flag2 set, a proxy is taken from the head of cacheRecSockets and
        // cleared before reuse; otherwise, or when the cache is empty, a new one is made.
        if (SandyCore.byteArrayData_flag2)
        {
            if (SandySocketManager.cacheRecSockets.Count > 0)
            {
                d = SandySocketManager.cacheRecSockets[0];
                d.clear();
                SandySocketManager.cacheRecSockets.RemoveAt(0);
            }
            else
            {
                d = new SandySocketReceiveDataProxy();
            }
        }
        else
        {
            d = new SandySocketReceiveDataProxy();
        }
        // After the buffer is set, three addShortData calls and one addByteData2 call run in this
        // fixed order before the proxy is returned.
        d.setByteArray(buf);
        d.addShortData();
        d.addShortData();
        d.addShortData();
        d.addByteData2();
        return d;
    }

    public static bool sendMainSocketDataProxy(SandySocketSendDataProxy d)
    {
        // Returns false when there is no main socket manager or it is not connected. In both
        // cases, with byteArrayData_flag set, the proxy is cleared and put back in
        // cacheSendSockets, so the caller should treat it as given back.
        if (SandyCore.mainSocketManager == null)
        {
            if (SandyCore.byteArrayData_flag)
            {
                d.clear();
                SandySocketManager.cacheSendSockets.Add(d);
            }
            return false;
        }
        if (!SandyCore.mainSocketManager.isConneted())
        {
            if (SandyCore.byteArrayData_flag)
            {
                d.clear();
                SandySocketManager.cacheSendSockets.Add(d);
            }
            return false;
        }
        SandyCore.mainSocketManager.sendDataProxy(d);
        return true;
    }

    public static bool sendChatSocketDataProxy(SandySocketSendDataProxy d)
    {
        // Same rules as sendMainSocketDataProxy, applied to the chat socket manager.
        if (SandyCore.chatSocketManager == null)
        {
            if (SandyCore.byteArrayData_flag)
            {
                d.clear();
                SandySocketManager.cacheSendSockets.Add(d);
            }
            return false;
        }
        if (!SandyCore.chatSocketManager.isConneted())
        {
            if (SandyCore.byteArrayData_flag)
            {
                d.clear();
                SandySocketManager.cacheSendSockets.Add(d);
            }
            return false;
        }
        SandyCore.chatSocketManager.sendDataProxy(d);
        return true;
    }

    public static void addServerInterfaceLua(object tab, string tabname)
    {
        // tab is cast with as, so a value that is not a LuaTable reaches ServerCodeCollection as
        // null.
        ServerCodeCollection.addServerInterfaceLua(tab as LuaTable, tabname);
    }

    public static void addParserServerCodeLua(object tab, string tabname)
    {
        ServerCodeCollection.addParserServerCodeLua(tab as LuaTable, tabname);
    }

    public static void connectGameSocket(string url, int port)
    {
        // Each game socket helper fetches the GameSocket singleton again on every call; the chat
        // helpers below do the same with ChatSocket.
        GameSocket.Instance().connectGameSocket(url, port);
    }

    public static void closeGameSocket()
    {
        GameSocket.Instance().closeGameSocket();
    }

    public static void disposeGameSocket()
    {
        GameSocket.Instance().disposeGameSocket();
    }

    public static bool isGameSocketConnect()
    {
        return GameSocket.Instance().isGameSocketConnect();
    }

    public static void connectChatSocket(string url, int port)
    {
        ChatSocket.Instance().connectChatSocket(url, port);
    }

    public static void closeChatSocket()
    {
        ChatSocket.Instance().closeChatSocket();
    }

    public static void disposeChatSocket()
    {
        ChatSocket.Instance().disposeChatSocket();
    }

    public static bool isChatSocketConnect()
    {
        return ChatSocket.Instance().isChatSocketConnect();
    }

    public static void setGameSocketKey(byte[] bytes)
    {
        // The key is set only when the game socket exists; otherwise the bytes are dropped.
        if (GameSocket.Instance().getGameSocket() != null)
        {
            GameSocket.Instance().getGameSocket().setKey(bytes);
        }
    }

    public static void listenerAppEvent(string evtName, SandyEvent.EventCallback callback, string sign)
    {
        // Listeners are skipped while SandyCore.game is null; the remove and send methods below
        // call SandyCore.game without this check.
        if (SandyCore.game == null) return;
        SandyCore.game.addEventListener(evtName, callback, sign);
    }

    public static void listenerAppEvent(string evtName, int callback, string sign)
    {
        if (SandyCore.game == null) return;
        SandyCore.game.addEventListener(evtName, callback, sign);
    }

    public static void removeAppEvent(string evtName, SandyEvent.EventCallback callback, string sign)
    {
        SandyCore.game.removeEventListener(evtName, callback, sign);
    }

    public static void removeAppEvent(string evtName, int callback, string sign)
    {
        SandyCore.game.removeEventListener(evtName, callback, sign);
    }

    public static void removeAllAppEventByDomain(string sign)
    {
        SandyCore.game.removeAllAppEventByDomain(sign);
    }

    public static void sendAppEvent(SandyEvent evt)
    {
        SandyCore.game.dispatchEvent(evt);
    }

    public static SandySound addAudioSource()
    {
        // Each call makes a new child under SandyCore.soundObj carrying a SandySound and an
        // AudioSource that does not play on awake.
        GameObject obj = new GameObject();
        SandyUITools.addChild(obj, SandyCore.soundObj, true);
        SandySound sound = obj.AddComponent<SandySound>();
        sound.audioSc = obj.AddComponent<AudioSource>();
        sound.audioSc.playOnAwake = false;
        return sound;
    }

    /// <summary>
    /// Holds the first argument of setSoundEnabled.
    /// </summary>
    public static bool effect_sound_enabled = true;
    public static void setSoundEnabled(bool b1,bool b2)
    {
        effect_sound_enabled = b1;
    }


    private static void addMouseControl()
    {
        // Creates the shared mouseControl object once; later calls return at once.
        if (mouseControl != null) return;
        if (mouseControl == null)
        {
            mouseControl = new GameObject();
            mouseControl.name = "mouseControl";
        }
    }

    public static MouseScale addMouseScale()
    {
        addMouseControl();
        // Checks the cached field, then an existing component, and only then adds one, so at most
        // one MouseScale is made on mouseControl.
        if (mouseScale != null) return mouseScale;
        mouseScale = mouseControl.GetComponent<MouseScale>(); if (mouseScale != null) return mouseScale;
        mouseScale = mouseControl.AddComponent<MouseScale>();
        return mouseScale;
    }

    public static MouseOrbit addMouseOrbit()
    {
        // Lives on the battle middle camera. A newly added orbit starts disabled, while one found
        // already on the camera is returned as it is.
        if (mouseOrbit != null) return mouseOrbit;
        mouseOrbit = SandyCore.battleMiddleCam.gameObject.GetComponent<MouseOrbit>(); if (mouseOrbit != null) return mouseOrbit;
        mouseOrbit = SandyCore.battleMiddleCam.gameObject.AddComponent<MouseOrbit>();
        mouseOrbit.enabled = false;
        return mouseOrbit;
    }

    public static DepthOfField addDepthOfField()
    {
        // An existing component is disabled when first cached, while a newly added one is left as
        // added; later calls return the cached one without touching enabled.
        if (depthField == null)
        {
            depthField = SandyCore.battleMiddleCam.gameObject.GetComponent<DepthOfField>(); if (depthField != null)
            {
                depthField.enabled = false;
                return depthField;
            }
            depthField = SandyCore.battleMiddleCam.gameObject.AddComponent<DepthOfField>();
        }
        return depthField;
    }

    public static GameObject getAssetBundle(ResTempData dat)
    {
        // Uses the resource's loaded object, else loads dat.assetId from its asset bundle. Returns
        // null if neither gives an object; otherwise a new instance, which is null if the object
        // is not a GameObject.
        ResData res = ResManager.getRes(dat);
        if (res == null) return null;
        UnityEngine.Object obj = res.u3dObj;
        if (obj == null)
        {
            if(res.getAsset() != null)
                obj = res.getAsset().LoadAsset(dat.assetId);
            if (obj == null) return null;
        }

        return UnityEngine.Object.Instantiate(obj) as GameObject;
    }

    public static SandyCommand getReceiveSocketDataCommand()
    {
        return GameModelLocator.Instance().getReceiveSocketDataCommand();
    }

    public static int record1_tot = 0;
    public static void record1()
    {
        // Counts calls in record1_tot; no code here resets it.
        record1_tot++;
    }

    public static void setFace(string k, string v)
    {
        ChatFaceManager.setFace(k, v);
    }

    public static void removeAllCompItewByScene()
    {
        SandyContainerCompItem.removeAllByScene();
    }

    public static void setUpdateTotal(int n1, int n2, int n3)
    {
        SandyCompRenderQueue.setUpdateTotal(n1, n2, n3);
    }

    public static void createDirectory(string ph)
    {
        try
        {
            // Failures are caught. Only messages containing "denied" notify the SDK's storage
            // error handler, and only when an SDK exists.
            SandyIO.createDirectory(ph);
        }
        catch (Exception e)
        {
            if (e.ToString().IndexOf("denied") != -1)
            {
                if (GameMain.Instance().getSDK() != null)
                {
					GameMain.Instance().getSDK().proxyErrorStorage();
                }
            }
        }
    }

    //lua调用摄像机滚动更新次数
    public static int scroll_update_n = 5;

    public static bool IsApppInReview()
    {
        // Delegates to httpVersion with the client's app version; the log also prints
        // sh_version_list.
        SandyDebug.Log("IsApppInReview", SandyCore.httpVersion.sh_version_list, SandyCore.clientVersion.APPVERSION);
        if (SandyCore.httpVersion.IsApppInReview(SandyCore.clientVersion.APPVERSION))
        {
            return true;
        }
        return false;
    }

    public static bool IsDelayInitSDK()
    {
        // The delay flag only takes effect while the app is in review; IsSkipDownloadPatches below
        // uses the same rule.
        if(IsApppInReview() && SandyVer.bIsDelayInitSDK)
        {
            return true;
        }
        return false;
    }

    public static bool IsSkipDownloadPatches()
    {
        if (IsApppInReview() && SandyVer.bIsSkipDownloadPatches)
        {
            return true;
        }
        return false;
    }

    //初始化SDK
    public static void InitSDK()
    {
        // The environment is "1" only on iPhone during review and "0" otherwise; toolbar_type is
        // turned into a string for the SDK call.
        string strEnvironment = "0";
        if (ToolUtils.isIphone() && IsApppInReview())
        {
            strEnvironment = "1";
        }
        GameMain.Instance().getSDK().ProxyInit(strEnvironment , SandyCore.httpVersion.open_https , SandyCore.httpVersion.review_open_state , SandyCore.httpVersion.toolbar_type + "");
    }


    public static void report(string s1, string s2, string s3, string s4, string s5, string s6)
    {
        // Reports with an empty scene are limited: if the last such report was at frame 100, a
        // call at 104 is dropped and one at 105 goes through and becomes the new mark. Reports
        // with a scene always pass.
        if (string.IsNullOrEmpty(s4))
        {
            if (Time.frameCount - reportFrame < 5)
            {
                return;
            }
            reportFrame = Time.frameCount;
        }
        
        // The HTTP sender is started before anything is queued on it.
        ThreadManager.Instance().startSendHttp();
        SandyDebug.Log("++++", s3);

        // The six arguments become server, role, location, scene and two step fields of one post
        // to crash_domain's gather path.
        IDictionary<string, string> data = new Dictionary<string, string>();
        data["m"] = "clientClick";
        data["productId"] = SandyCore.packclientVersion.PRODUCTID;
        data["serverId"] = s1;
        data["roleId"] = s2;
        data["location"] = s3;
        data["scene"] = s4;
        data["bStep"] = s5;
        data["sStep"] = s6;
        data["url"] = SandyCore.httpVersion.crash_domain + "/report/gam/gather.do";
        data["submitType"] = "post";
        ThreadManager.Instance().sendHttp.pushLog(data);
    }

    public static void buglyReport(string s)
    {
        // Sent only when SandyDebug.bugly is on; the same string fills all three arguments.
        if (SandyDebug.bugly)
        {
            BuglyAgent.ReportException(s, s, s);
        }
    }

    public static void registerScene(string sc, bool noDel = false)
    {
        ResManager.registerScene(sc, noDel);
    }

    public static void unRegsterScene(string sc)
    {
        ResManager.unRegsterScene(sc);
    }

    public static void setTouchEnabled(bool b)
    {
        SandyGame.touchEnabled = b;
    }

    public static string getLoginUrl()
    {
        return SandyServices.loginURL;
    }

    public static void setCurrentScene(string s)
    {
        SandyEngConfig.currentScene = s;
        // Kills all tweens only when none is playing, so running tweens survive a scene change.
        if (DOTween.TotalPlayingTweens() == 0)
        {
            DOTween.KillAll(false);
        }
    }

    public static void set_gc_enabled(bool b)
    {
        SandyDebug.Log("set_gc_enabled", b);
        GC.gc_enabled = b;
    }

    public static void writeChatLog(string path, string txt)
    {
        // The write goes through the third log thread, started first; the file is
        // img/chat/path.txt under the cache path, which readChatLog reads back with GZip
        // decompression.
        ThreadManager.Instance().startWriteLog3();
        SandyIO.createDirectory(SandyLuaUtil.getCachePath() + "/img/chat/");
        path = SandyLuaUtil.getCachePath() + "/img/chat/" + path + ".txt";
        ThreadManager.Instance().writeLogThread3.pushLog(path, txt);
        SandyDebug.Log("writeChatLog", path);
    }

    public static string readChatLog(string path)
    {
        path = SandyLuaUtil.getCachePath() + "/img/chat/" + path + ".txt";
        // A missing file gives an empty string; so does any read or decompression error, which is
        // logged as a warning.
        if (!SandyIO.exitFile(path))
        {
            return string.Empty;
        }
        try
        {
            SandyDebug.Log("readChatLog", path);
            string data = string.Empty;
            // The streams are opened file, GZip, reader, and closed in reverse order.
            FileStream fs = new System.IO.FileStream(path, System.IO.FileMode.Open, System.IO.FileAccess.Read);
            Unity.IO.Compression.GZipStream gs = new Unity.IO.Compression.GZipStream(fs, Unity.IO.Compression.CompressionMode.Decompress);
            StreamReader reader = new StreamReader(gs);
            data = reader.ReadToEnd();
            reader.Close();
            gs.Close();
            fs.Close();
            return data;
        }
        catch (Exception ioe)
        {
            SandyDebug.LogWarning(ioe);
        }
        return string.Empty;
    }

    public static void writeTxtLog(string path, string txt)
    {
        // Unlike writeChatLog this writes on the calling thread, creating or overwriting
        // img/txt/path.txt as GZip text; errors are logged, not thrown.
        SandyIO.createDirectory(SandyLuaUtil.getCachePath() + "/img/txt/");
        path = SandyLuaUtil.getCachePath() + "/img/txt/" + path + ".txt";
        SandyDebug.Log("writeTxtLog", path);
        try
        {
            FileStream fs = new System.IO.FileStream(path, System.IO.FileMode.Create, System.IO.FileAccess.ReadWrite);
            Unity.IO.Compression.GZipStream gs = new Unity.IO.Compression.GZipStream(fs, Unity.IO.Compression.CompressionMode.Compress);
            StreamWriter writer = new StreamWriter(gs);
            // Closing the writer before the GZip and file streams flushes the compressed data to
            // the file.
            writer.Write(txt);
            writer.Close();
            gs.Close();
            fs.Close();
        }
        catch (Exception ioe)
        {
            SandyDebug.LogWarning(ioe);
        }
    }

    public static string readTxtLog(string path)
    {
        // Mirrors writeTxtLog: a missing file or a read error returns an empty string.
        path = SandyLuaUtil.getCachePath() + "/img/txt/" + path + ".txt";
        if (!SandyIO.exitFile(path))
        {
            return string.Empty;
        }
        try
        {
            SandyDebug.Log("readTxtLog", path);
            string data = string.Empty;
            FileStream fs = new System.IO.FileStream(path, System.IO.FileMode.Open, System.IO.FileAccess.Read);
            Unity.IO.Compression.GZipStream gs = new Unity.IO.Compression.GZipStream(fs, Unity.IO.Compression.CompressionMode.Decompress);
            StreamReader reader = new StreamReader(gs);
            data = reader.ReadToEnd();
            reader.Close();
            gs.Close();
            fs.Close();
            return data;
        }
        catch (Exception ioe)
        {
            SandyDebug.LogWarning(ioe);
        }
        return string.Empty;
    }

    public static void copyToClipbroad(string s)
    {
        // Copies to the clipboard only on PC; on other platforms the call does nothing.
        if (ToolUtils.isPC())
        {
            TextEditor te = new TextEditor();
            te.text = s;
            te.SelectAll();
            te.Copy();
        }
    }

    public static void forceLoad_noAsync(bool b)
    {
        // Sets the static loadNoAsync flag to b.
        loadNoAsync = b;
    }
}
