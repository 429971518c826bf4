using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Timers;
using System.Net.Sockets;

using UnityEngine.EventSystems;
using UnityEngine;
using LuaInterface;
using System.Security.Cryptography.X509Certificates;
using ICSharpCode.SharpZipLib.Core;
using ICSharpCode.SharpZipLib.GZip;
using ICSharpCode.SharpZipLib.Zip;
using DG.Tweening;

#if xml
#else
using System.Security;
using System.Security.Cryptography;
#endif
public class GameMain : SandyGame {
    public static bool  s_UIRootStart       = false;
    public static bool  s_StartupManagerStart   = false;
    public static bool  s_GameMainStart     = false;
    private Transform m_plotCameraTarget;

    private static GameMain s_GameMain = null;
    
    private AssetBundle    bg_1_ab = null;
    private AssetBundle    uiloginLogin_ab = null;
    private Texture2D    originalTexture = null;
    // sdk对象
    public SDK m_Sdk = null;
    public TextAsset protocol;
    public TextAsset privacy;
    private bool loadMainLua_bool = false;
    public static bool InitLuased = false;
    private static bool bugly_inited = false;
    public bool m_bugly = true;
    public bool _bRealTimeShadowCamera = false;
    [HideInInspector]
    public bool _bShadow = true;
    [HideInInspector]
    public bool enterGameAfterLoadDenglu = false;
    [HideInInspector]
    private SandyEvent m_sceneSandyEvent;
    [HideInInspector]
    public double North = -1;
    [HideInInspector]
    public double East = -1;
    public int scaleTextureType = 1;

    private static UnityEngine.Object dengluObj;
    private AssetBundleCreateRequest assetBundleCreateRequest;
    private AssetBundleRequest assetBundleRequest;

    private string dengluAssetName;

    private bool _startLoadDenglu_bool = false;

    int update_n2 = -1;
    //	资源释放条件。update开始 并且
    int update_n = -1;
    //兼容低端机
    public bool isGetNE = false;
    private bool isSendNE = false;
    private bool startGetGPS = false;
    private GameObject m_lightCamera = null;
    private GameObject m_gameClearColorCameraGO = null;
    private Camera m_gameClearColorCamera = null;
    public bool flag55;
    [RuntimeInitializeOnLoadMethod(RuntimeInitializeLoadType.BeforeSceneLoad)]
    private static void BeforeSceneLoad() {
        Screen.sleepTimeout = SleepTimeout.NeverSleep;
        ElviLix.SDKProxyManager.Initialize();
    }

    public override void Awake()
    {
        base.Awake();
        Application.backgroundLoadingPriority = ThreadPriority.High;
        StringSplitter.init();
        ProfilerPanel.profile = GameObject.Find("profile").GetComponent<ProfilerPanel>();
        uiRoot = GameObject.Find("UI Root").gameObject.GetComponent < SandyUIRoot >();
        uiRoot.gameObject.AddComponent<LuaScriptMgr>();
    }
    public float getLeftWidth()
    {
        return SandyCore.uiRoot.screenLeftWidth;
    }
    public float getTopHeight()
    {
        return SandyCore.uiRoot.screenTopHeight;
    }
    public bool getIsbCanvasScalerWidth()
    {
        return SandyCore.uiRoot.bCanvasScalerWidth;
    }

    public static GameMain Instance() {
        return s_GameMain;
    }

    //Use this for initialization
    public override void Start() {
        SandyLang.Init();
        if (SandyVer.isInter>0)
            SandyVer.getLang();
        SandyCore.packclientVersion.isInPack = true;
        SharedObject.ios_key = SandyVer.code_name + SharedObject.ios_key;
        trace("reportid",SharedObject.ios_key);
        GameSaveData.parser1();
        if (ToolUtils.isWinPlayer())
            Screen.SetResolution(640, 1136, false);
        s_GameMain = this;
        if (started) {
            return;
        }
        base.Start();
        var plotCameraTarget = GameObject.Find("plotCameraTarget");
        if(plotCameraTarget!=null)
            m_plotCameraTarget = plotCameraTarget.transform;
        var lightCamera = GameObject.Find("lightCamera");
        if (lightCamera != null)
        {
            var camera = lightCamera.GetComponent<Camera>();
            if (camera != null)
            {
                camera.useOcclusionCulling = false;
            }
        }
        getGameClearColorCamera();
        if (m_gameClearColorCamera != null)
        {
            m_gameClearColorCamera.useOcclusionCulling = false;
        }

        bShadow = _bShadow;
        s_GameMainStart = true;
        
        Debug.Log(SandyTimeUtils.getNowFormat("/"));

        AudioListener mylistener = uiRoot.transform.GetComponent<AudioListener>();
        if(mylistener!=null)
            Destroy(mylistener);
        soundObj = new GameObject();
        soundObj.name = "sound";
        soundObj.AddComponent<AudioListener>();
        if (ToolUtils.isWinPlayer())
        {
            QualitySettings.SetQualityLevel(2, false);
        }
        GameLoading.dengluAB.SetActive(true);
        if (ToolUtils.isRelease())
        {
            LoadResouces();//载入登陆界面资源
            LoadResouces2();//载入ui界面资源
        }
        LoadResouces3();
        loadSelectServerScene();
        initApp();
        update_n = 0;
        initAtlas();
        loadGameuiPanel();
    }
    
    public bool setLuaVersion(int v)
    {
        if (v != SandyVer.luaVersion)
        {
            return false;
        }
        return true;
    }
    
    public void StartLuaLoading()
    {
        trace("StartLuaLoading");
        LuaScriptMgr.Instance.Init();
        SandyLuaBinderOne.preBind();
        update_n2 = 0;
    }
    
    public void delBg_1()
    {
        if (bg_1_ab != null)
        {
            bg_1_ab.Unload(true);
        }
        bg_1_ab = null;

        if (uiloginLogin_ab != null)
        {
            uiloginLogin_ab.Unload(true);
        }
        uiloginLogin_ab = null;
    }
    public void LoadResouces3()
    {
        GameObject go;
        if (ToolUtils.isWinPlayer()&&!SandyCore.forcePC)
        {
            string resPath = SandyVer.res_v + "gui/scene/uiloadinglogin";
            go = Instantiate(Resources.Load(resPath)) as GameObject;
            go.transform.SetParent(GameObject.Find("UI Root").transform, false);
            trace("GameMain load uiloadinglogin1");
        }
        else if (ToolUtils.isRelease())
        {
            string resPath = SandyServices.getGamePathURL() + "/res/ui/res/img2/loading/bg_1.assetbundle";
            bg_1_ab = AssetBundle.LoadFromFile(SandyServices.getPhoneUrl(resPath));

            resPath = SandyServices.getGamePathURL() + "/res/ui/" + SandyVer.res_v + "gui/scene/uiloadinglogin.assetbundle";
            uiloginLogin_ab = AssetBundle.LoadFromFile(SandyServices.getPhoneUrl(resPath));
            go = Instantiate(uiloginLogin_ab.LoadAsset("uiloadinglogin")) as GameObject;
            go.transform.SetParent(GameObject.Find("UI Root").transform, false);
            trace("GameMain load uiloadinglogin2");
        }
        else
        {
            UnityEngine.Object dengluObj = Resources.Load(SandyVer.res_v+"gui/scene/uiLoadingLogin");
            go = Instantiate(dengluObj) as GameObject;
            go.transform.SetParent(GameObject.Find("UI Root").transform, false);
            trace("GameMain load uiloadinglogin3");

        }
        Canvas canvas = go.GetComponent<Canvas>();
        canvas.overrideSorting = true;
        canvas.sortingOrder = 50;
    }
    void LoadResouces()
    {
        if (ToolUtils.isWinPlayer()&&!SandyCore.forcePC)
            return;
        string path = SandyServices.getGamePathURL() + "/res/ui/" + SandyVer.res_v + "atlas2/uiloadinglogin/mainloginatlas.assetbundle";
        AssetBundle ab = AssetBundle.LoadFromFile(SandyServices.getPhoneUrl(path));
        string[] abns = ab.GetAllAssetNames();
        if (abns.Length > 0)
        {
            string abn = abns[0];
            for (int i = 0; i < abns.Length; i++)
            {
                if (abns[i].IndexOf(".prefab") != -1)
                {
                    abn = abns[i];
                    break;
                }
            }
            UnityEngine.Object t_obj = ab.LoadAsset(abn);
            SandyThemeManager.putAtlas2("mainloginatlas", t_obj);
        }
    }

    void LoadResouces2()
    {
        if (ToolUtils.isWinPlayer()&&!SandyCore.forcePC)
            return;
        string path = SandyServices.getGamePathURL() + "/res/ui/font/ch/chref.assetbundle";
        AssetBundle ab = AssetBundle.LoadFromFile(SandyServices.getPhoneUrl(path));
    }

    public Texture2D _OriginalTexture
    {
        get
        {
            return originalTexture;
        }
        set
        {
            originalTexture = value;
        }
    }

    public string changeCDN()
    {
        SandyCore.httpVersion.setCDN_url = string.Empty;
        string request_protocol = string.Empty;
        if (int.Parse(SandyCore.httpVersion.open_https) == 1)
        {
            request_protocol = "https://";
        }
        else
        {
            request_protocol = "http://";
        }
        return request_protocol + Loading.Instance().ld1.getCDN() + "/" + SandyCore.httpVersion.cache_res_url + "/" + Loading.Instance().ld1.appVer;
    }
    // Update is called once per frame
    public override void Update() {
        if(Loading1.delDictQueue!=null)
            Loading1.delDictQueue.Update();
        base.Update();

        if (assetBundleCreateRequest != null && InitLuased)
        {
            //"GameManager.loadDengluProgress" = setProgress
            LuaScriptMgr.Instance.CallLuaFunction("GameManager.loadDengluProgress", assetBundleCreateRequest.progress);
        }
        if(update_n >= 0) {
            update_n++;
            if(update_n == 2) {
                SandyUIRoot.Instance().showUILoading();
            }
            if(update_n==4){
                Loading.Instance().startGame();
            }
            if (update_n == SandyEngConfig.targetFrameRate * 10) {
                update_n = -1;
            }
        }
        if (update_n2 >= 0) {
            update_n2++;
            if (update_n2 >= 2) {
                SandyLuaBinder.Update(LuaScriptMgr.Instance.getLuaStateNew());
            }
            checkInitLuas();
        }
        UIMaterialManager.instance.update();
    }

    bool quitgame(object obj) {
        Application.Quit();
        return true;
    }

    void initApp() {
        if (string.IsNullOrEmpty(Application.persistentDataPath) && ToolUtils.isAndroid())
        {
            Debug.Log("persistentDataPath is null");
            string cache = SDK.getCachePath();
            int index = cache.LastIndexOf("/");
            cache = cache.Substring(0, index);
            SandyLuaUtil._cachePath = cache;
        }else
        {
            SandyLuaUtil._cachePath = Application.persistentDataPath;
        }
        string xmlpath = VersionControl.getXMLPath();
        FileInfo file = new FileInfo(xmlpath);
        if (!file.Exists)
            Loading.isFirstInstall = true;
        if(m_Sdk == null)
        {
            m_Sdk = GameLoading.sdk;
        }
        try
        {
            SandyIO.createDirectory(SandyLuaUtil._cachePath);
        }catch(Exception e1)
        {
            if (e1.ToString().IndexOf("denied") != -1 && m_Sdk != null)
                m_Sdk.proxyErrorStorage();
        }
        Debug.Log("_cachePath," + SandyLuaUtil._cachePath);
        Debug.Log(Application.streamingAssetsPath);
        Application.targetFrameRate = 30;
        SandyCompRenderQueue.setUpdateTotal(SandyEngConfig.targetFrameRate*2, -1, 5);
        Screen.orientation = ScreenOrientation.Portrait;
        Screen.autorotateToLandscapeLeft = false;
        Screen.autorotateToLandscapeRight = false;
        Screen.autorotateToPortrait = true;
        Screen.autorotateToPortraitUpsideDown = true;
        if (ToolUtils.isRelease()&&ToolUtils.isWinPlayer())
        {
            Screen.SetResolution(Mathf.FloorToInt(512), Mathf.FloorToInt(908.8F), false);
        }
        System.Net.ServicePointManager.DefaultConnectionLimit = 512;
        SandySceneEnum.init();
        ThreadManager.Instance().init();

        WriteLog.run();

        SandyServices.init();
        Services.init();
        SandyCore.instance.initAll();
        UIMaterialManager.instance.init();
        
        ResManager.init();

        GameModelLocator.Instance().init();
        SandyInputManager.init();

        SandyThemeManager.init();
        initConfig();
        if (GameObject.Find("ConfigCache") != null)
            Destroy(GameObject.Find("ConfigCache"));
        SandyDebug.Log(Time.time + "---GameLoading---");
        if (ToolUtils.isAndroid()) {
            SandyLuaUtil.imgCachePath = getSDK().GetSdcardPath() + "/" + Application.bundleIdentifier;
            try
            {
                SandyIO.createDirectory(SandyLuaUtil.imgCachePath);
            }
            catch (Exception e1)
            {
                if (e1.ToString().IndexOf("denied") != -1 && m_Sdk != null)
                    m_Sdk.proxyErrorStorage();
            }
            SandyDebug.Log("img cachePath", SandyLuaUtil.imgCachePath);
        } else {
            SandyLuaUtil.imgCachePath = SandyLuaUtil.getCachePath();
        }

        GameObject go = GameObject.Find("UI Root/fullmodel");
        if (go != null)
        {
            Destroy(go);
        }
        trace(">>>>>>>>gameInfo", SharedObject.getGameInfo());
    }
    void initConfig()
    {
        SandyEngConfig.getGameSocket = getGameSocket;
        SandyEngConfig.getChatSocket = getChatSocket;
    }

    // 加载LUA主脚本  
    public void loadMainLua()
    {
        if (loadMainLua_bool)
        {
            return;
        }
        SandyLuaIO.gameFullBehaviourReport(ElviLix.GameCustomBehaviourEventContants.behEvt_enterGame, "GameMain.loadMainLua", string.Empty, string.Empty);
        loadMainLua_bool = true;
		Instance().setUILoadingProgress(0.8f, true, 2f);
		
        SandyUIRoot.root.getUILoading().clearPicCache();
        LuaScriptMgr.Instance.loadLuas();
        trace("loadMainLua inited",SandyCore.haveRoled,SandyCore.haveRoled2);
        SandyEngConfig.luaInit = true;
        ToolUtils.c_isRelease2 = true;
        if (SandyCore.httpVersion.logRec == 0) {
            ProfilerPanel.profile.enabled = false;
            WriteLog.unRegisterLogCallback();
        } else if (SandyCore.httpVersion.logRec > 0) {
            SandyDebug.enabled = true;
            ProfilerPanel.profile.enabled = true;
        }
        if (ToolUtils.isPC()|| SandyCore.IsTest) {
            if (ToolUtils.isPC()  || ToolUtils.isWinPlayer()) {
                SandyDebug.enabled = true;
                ProfilerPanel.profile.cpu = true;
                ProfilerPanel.profile.enabled = true;
            } else {
                SandyDebug.enabled = true;
                ProfilerPanel.profile.cpu = false;
                ProfilerPanel.profile.enabled = true;
            }
        } else if (SandyCore.clientVersion.forceLog) {
            SandyDebug.enabled = true;
            ProfilerPanel.profile.cpu = false;
            ProfilerPanel.profile.enabled = true;
        }
        if (SandyDebug.enabled ||SandyCore.IsTest)
        {
            if (SandyVer.logRec > 0)
            {
                WriteLog.unRegisterLogCallback();
                WriteLog.registerLogCallback(false);
                SandyDebug.Log(SandyDebug.getSystemInfo());
            }
            else
                WriteLog.unRegisterLogCallback();
        }else
            WriteLog.unRegisterLogCallback();


        SandyEngConfig.initConfig();
        trace("loadMainLua inited2222", SandyDebug.enabled);
        checkInitLuas();

    }

    public void checkInitLuas()
    {
        if (SandyLuaBinder.parserEnd() && SandyEngConfig.luaInit
            )
        {
            InitLuas();
        }
    }
     //初始化LUA代码，可以在这里载入C#便利给lua调用  
    void InitLuas() {
        if (InitLuased)
            return;
        InitLuased = true;
        SandyLuaIO.gameFullBehaviourReport(ElviLix.GameCustomBehaviourEventContants.behEvt_enterGame, "GameMain.InitLuas", string.Empty, string.Empty);
        trace("InitLuas1111111",SandyDebug.enabled);
        Debugger.useLog = false;
        SandyEngConfig.targetFrameRate = 30;
        update_n2 = -1;
        if (GameLoading.sdk!=null)
        {
            BuglyAgent.SetUserId(SandyCore.clientVersion.res_v + "/" + GameLoading.sdk.GetMac());
        }
        if (ToolUtils.isRelease())
        {
            mgr.DoString("require \"GameMain\"", "GameMain");
        }
        else
        {
            mgr.DoFile("GameMain");
        }
        mgr.CallLuaFunction2("GameMain.Start", this);
        SandyCallLuaTool.callLua("SandyCStoLua.logEnabled", SandyDebug.enabled?1 : 0, SceneEnum.scene0);
        trace("InitLuas2222222", SandyDebug.enabled);
    }

    public bool getRegisterCodeBool()
    {
        return SandyLuaBinder.flag1;
    }

    public void laterGPS() {
    }
    void checkSendNE()
    {
        if (SandyEngConfig.luaInit && isGetNE && !isSendNE)
        {
            SandyEvent evt = new SandyEvent("NorthEastEvt", North.ToString(), East.ToString());
            sendAppEvent(evt);
            isSendNE = true;
        }
    }
    //获取LUA在手机路径  
    public string getLuaPath()
    {
        if (!ToolUtils.isRelease())
        {
            return Application.dataPath + "/luaBuild/";
        }
        else
        {
            return "";
        }
    }

    public SandySocketManager getGameSocket() {
        return mainSocketManager;
    }
    public SandySocketManager getChatSocket() {
        return chatSocketManager;
    }
    public void initBugly() {
        if (!m_bugly)
            return;
        if (ToolUtils.isEditor())
            return;
        if (bugly_inited)
            return;
        bugly_inited = true;
        BuglyAgent.ConfigDebugMode(false);
        trace("bugly id", SandyVer.getBuglyId());
        BuglyAgent.InitWithAppId(SandyVer.getBuglyId());
        if (GameLoading.sdk != null)
        {
            BuglyAgent.SetUserId(GameLoading.sdk.GetMac());
        }
        BuglyAgent.EnableExceptionHandler();
        BuglyAgent.PrintLog(LogSeverity.LogInfo, "Init the bugly sdk");

        SandyDebug.Log("initBugly initBugly initBugly");
    }
    public SDK getSDK() {
        if (ToolUtils.isPhone())
            return m_Sdk;
        return m_Sdk;
    }
    public void showUILoadingLogin()
    {
        if (SandyUIRoot.root == null)
        {
            return;
        }
        SandyUIRoot.root.showUILoading();
    }
    public void hideUILoadingLogin()
    {
        if (SandyUIRoot.root == null)
        {
            return;
        }
        SandyUIRoot.root.hideUILoading();
    }
    public void addUILoadingInfo(string info, bool stopTweenBool = false, string progress = "")
    {
        if (SandyUIRoot.root == null)
        {
            return;
        }
        if (SandyUIRoot.root.getUILoading() == null)
        {
            return;
        }
        SandyUIRoot.root.getUILoading().addInfo(info + "\n", stopTweenBool, progress);
    }
    public void setUILoadingProgress(float f, bool tween = true, float tim = 0.5f)
    {
        if (SandyUIRoot.root == null)
        {
            return;
        }
        if (SandyUIRoot.root.getUILoading() == null)
        {
            return;
        }
        SandyUIRoot.root.getUILoading().setProgress(f, tween, tim);
    }
    public int getSelectXianLuIndex()
    {
        if (SandyUIRoot.root == null)
        {
            return 0; ;
        }
        if (SandyUIRoot.root.getUILoading() == null)
        {
            return 0; ;
        }
        return SandyUIRoot.root.getUILoading().getSelectIndex();
    }
    public void movePopwinFront()
    {
        if (SandyUIRoot.root == null)
        {
            return;
        }
        SandyUIRoot.root.movePopwinFront();
    }

    public void uploadIcon(string path)
    {
        SandyEvent se = new SandyEvent(SandyEventEnum.OnUploadIconEvent, path, null);
        sendAppEvent(se);
    }
    public Transform getPlotCameraTarget()
    {
        return m_plotCameraTarget;
    }
    public void OpenTrailCamera()
    {
        trailCam.gameObject.SetActive(true);
        trailCam.enabled = true;
        trailObj.SetActive(true);
    }

    public void CloseTrailCamera()
    {
        trailObj.GetComponent<DrawLine>().release();
        trailCam.gameObject.SetActive(false);
        trailCam.enabled = false;
        trailObj.SetActive(false);
    }

    public void SendTrailCameraTexture(byte[] bytes)
    {
        SandyEvent se = new SandyEvent(SandyEventEnum.OnSendTrailTextureEvent, bytes, null);
        sendAppEvent(se);

        trailCam.gameObject.SetActive(false);
        trailCam.enabled = false;
        trailObj.SetActive(false);
    }

    public void setRenderLevel(GameObject rootGO, int level)
    {
        SandyMonoBehaviour.trace("setRenderLevel", level);
        SandyCore.renderLevel = level;
        if (SandyCore.renderLevel == SandyRoleEffectEnum.RenderLevel_L)
        {
            bShadow = false;
        }
        else 
        {
            bShadow = true;
        }
        SandyShadowComp[] shadowComps = rootGO.GetComponentsInChildren<SandyShadowComp>(true);
        foreach (SandyShadowComp shadowComp in shadowComps)
        {
            shadowComp.resetShader();
            shadowComp.resetShadowParam();
        }
        SandyRoleMaterial[] roleMaterials = rootGO.GetComponentsInChildren<SandyRoleMaterial>(true);
        foreach (SandyRoleMaterial roleMaterial in roleMaterials)
        {
            roleMaterial.resetEffect(true);
        }
        SandyRoleShadow[] roleShadows = rootGO.GetComponentsInChildren<SandyRoleShadow>(true);
        foreach (SandyRoleShadow roleShadow in roleShadows)
        {
            roleShadow.resetShader();
        }
        SceneAssets[] sceneAssetsArray = rootGO.GetComponentsInChildren<SceneAssets>(true);
        foreach (SceneAssets c in sceneAssetsArray)
        {
            c.reflashRender();
        }
    }
    public bool bRealTimeShadowCamera
    {
        get
        {
            return _bRealTimeShadowCamera;
        }
        set
        {
            _bRealTimeShadowCamera = value;
        }
    }
    public void saveButtonState()
    {
        if (SandyUIRoot.Instance() == null) {
            return;
        }
        SandyCore.s_bFreshmanHelp = true;

        SandyButton[] arr = SandyUIRoot.Instance().transform.GetComponentsInChildren<SandyButton>(true);
        for (int i = 0; i < arr.Length; i++) {
            SandyButton t_button = arr[i];
            t_button.saveState();
        }
    }
    public void recoverButtonState()
    {
        if (SandyUIRoot.Instance() == null) {
            return;
        }
        SandyCore.s_bFreshmanHelp = false;

        SandyButton[] arr = SandyUIRoot.Instance().transform.GetComponentsInChildren<SandyButton>(true);
        if(arr == null) {
            return;
        }
        for (int i = 0; i < arr.Length; i++) {
            SandyButton t_button = arr[i];
            t_button.recoverState();
        }
    }
    public bool IsPointerOverUIObject(Vector2 screenPosition)
    {
        //用于检测指定位置是否在NGUI或者UGUI的上方.  
        PointerEventData eventDataCurrentPosition=new PointerEventData(EventSystem.current);  
        eventDataCurrentPosition.position=new Vector2(screenPosition.x,screenPosition.y);  
        List<RaycastResult> results=new List<RaycastResult>();  
        EventSystem.current.RaycastAll(eventDataCurrentPosition,results);  
        return results.Count>0;  
    }
    public static bool flag6 = true;
    public Transform cameraRaycastHit(int cameraType){
        if(flag6){
            if (EventSystem.current.IsPointerOverGameObject())
                return null;
            if (SandyUIRoot.Instance().checkClickInLeftOrRight(new Vector2(Input.mousePosition.x, Input.mousePosition.y))){
                return null;
            }
        }

        try
        {
            Camera cam = null;
            if (cameraType == 0)
            {
                cam = popSceneCam;
            }else
            {
                cam = battleMiddleCam;
            }
            RaycastHit hit;
            Ray ray = cam.ScreenPointToRay(Input.mousePosition);
            if (Physics.Raycast(ray, out hit, 1000f, cam.cullingMask))
            {
                if(hit.collider!=null)
                    return hit.collider.transform;
            }
        }
        catch (Exception e1)
        {
        }
        return null;
    }
    public RaycastHit cameraRaycastHit2(int cameraType,int nOutCullingMask) {
        RaycastHit hitnull = new RaycastHit();
        if (flag6) {
            if (EventSystem.current.IsPointerOverGameObject())
                return hitnull;
            if (SandyUIRoot.Instance().checkClickInLeftOrRight(new Vector2(Input.mousePosition.x, Input.mousePosition.y))) {
                return hitnull;
            }
        }

        try {
            Camera cam = null;
            if (cameraType == 0) {
                cam = popSceneCam;
            } else {
                cam = battleMiddleCam;
            }
            RaycastHit hit;
            Ray ray = cam.ScreenPointToRay(Input.mousePosition);
            int layermerge = ~(1 << nOutCullingMask);
            if (Physics.Raycast(ray, out hit, 1000f, layermerge)) {
                if (hit.collider != null)
                    return hit;
            }
        } catch (Exception e1) {
        }
        return hitnull;
    }
    public RaycastHit cameraRaycastHit3(int cameraType, Vector2 scenePoint,float maxDistance, int nOutCullingMask) {
        RaycastHit hitnull = new RaycastHit();
        if (flag6) {
            if (SandyUIRoot.Instance().checkClickInLeftOrRight(new Vector2(scenePoint.x, scenePoint.y)))
            {
                return hitnull;
            }
        }

        try {
            Camera cam = null;
            if (cameraType == 0) {
                cam = popSceneCam;
            } else {
                cam = battleMiddleCam;
            }
            RaycastHit hit;
            Ray ray = cam.ScreenPointToRay(scenePoint);
            int layermerge = ~(1 << nOutCullingMask);
            if (Physics.Raycast(ray, out hit, maxDistance, layermerge)) {
                if (hit.collider != null)
                    return hit;
            }
        } catch(Exception e1) {
        }
        return hitnull;
    }
    public RaycastHit[] cameraRaycastAllHit(int cameraType, Vector2 scenePoint, float maxDistance, int nOutCullingMask) {
        RaycastHit[] retRaycast = new RaycastHit[0];
        if (flag6){
            if(EventSystem.current.IsPointerOverGameObject()) {
                return retRaycast;
            }
        }

        try {
            Camera cam = null;
            if (cameraType == 0) {
                cam = popSceneCam;
            } else {
                cam = battleMiddleCam;
            }
            Ray ray = cam.ScreenPointToRay(scenePoint);
            int layermerge = ~(1 << nOutCullingMask);
            RaycastHit[] hit = Physics.RaycastAll(ray, maxDistance, layermerge);
            return hit;
        } catch(Exception e1) {
        }
        return retRaycast;
    }
    public RaycastHit[] cameraRaycastAllHit2(int cameraType, Vector3 targetPos, Vector3 pos, float maxDistance, int nOutCullingMask) {
        RaycastHit[] retRaycast = new RaycastHit[0];
        if (flag6) {
            if (EventSystem.current.IsPointerOverGameObject()) {
                return retRaycast;
            }
        }

        try {
            Camera cam = null;
            if (cameraType == 0) {
                cam = popSceneCam;
            } else {
                cam = battleMiddleCam;
            }
            Ray ray = new Ray(targetPos,(pos - targetPos).normalized);
            int layermerge = ~(1 << nOutCullingMask);
            RaycastHit[] hit = Physics.RaycastAll(ray, maxDistance, layermerge);
            return hit;
        } catch(Exception e1) {
        }
        return retRaycast;
    }
    public Texture2D getSpecialScreenTex()
    {
        return ScreenShotTools.Instance().getSpecialScreenTex();
    }
    public void setScreenShotRect(Rect r)
    {
        ScreenShotTools.Instance().shotRect = r;
    }
    public void genScreenTex()
    {
        ScreenShotTools.Instance().genScreenTex();
    }
    public void saveScreenTexFile(string filename,int qulity, bool toPhoto=false)
    {
        ScreenShotTools.Instance().saveScreenTexFile(filename, qulity, toPhoto);
    }
    public void destoryScreenTex()
    {
        ScreenShotTools.Instance().destoryScreenTex();
    }

    public void startLoadDenglu()
    {
        _startLoadDenglu_bool = true;
        GameLoading.dengluAB.SetActive(true);
    }
    public void loadSelectServerScene()//start
    {
        _startLoadDenglu_bool = true;

        GameLoading.dengluAB.transform.SetParent(GameObject.Find("UI Root").transform, false);
        Canvas canvas = GameLoading.dengluAB.GetComponent<Canvas>();
        canvas.overrideSorting = true;
        canvas.sortingOrder = 0;
        GameLoading.dengluAB.transform.GetChild(0).gameObject.SetActive(true);
        GameLoading.dengluAB.transform.GetChild(1).gameObject.SetActive(true);
        SandyUIRoot.Instance().showUILoadingBG(false);
    }
    public void showDenglu(int night=1)
    {
    }
    public GameObject get_dengluAB()
    {
        return GameLoading.dengluAB;
    }
    public AssetBundle get_resshared()
    {
        return GameLoading.resshared;
    }
    public void unloadSelectServerScene()
    {
        GameLoading.dengluAB.SetActive(false);
        _startLoadDenglu_bool = false;
    }
    public bool isSelectServerSceneLoad()
    {
        return _startLoadDenglu_bool;
    }
    public GameObject getSelectServerSceneLoadGO()
    {
        return null;
    }

    public void restartGame()
    {
    }

    [HideInInspector]
    public bool bShadow
    {
        get
        {
            return _bShadow;
        }
        set
        {
            _bShadow = value;
            resetShadow();
        }
    }
    protected void resetShadow()
    {
        if (m_lightCamera == null)
        {
            m_lightCamera = GameObject.Find("lightCamera");
        }
        if (m_lightCamera == null)
        {
            _bShadow = false;
            return;
        }
        Camera cm = m_lightCamera.transform.GetComponent<Camera>();
        if (cm == null)
        {
            _bShadow = false;
        }
        if (_bShadow)
        {
            m_lightCamera.SetActive(true);
        }
        else
        {
            m_lightCamera.SetActive(false);
        }
    }
    public GameObject getLightCamera()
    {
        return m_lightCamera;
    }
    public void refreshShadowComp(Transform t_shadow)
    {
        if (t_shadow == null)
        {
            return;
        }
        SandyShadowComp[] shadowCompArr = t_shadow.GetComponentsInChildren<SandyShadowComp>();
        if (shadowCompArr == null)
        {
            return;
        }
        for (int i = 0; i < shadowCompArr.Length; i++)
        {
            SandyShadowComp t_shadowComp = shadowCompArr[i];
            t_shadowComp.resetShadowParam();
        }
    }
    public GameObject getGameClearColorCameraGO()
    {
        if (m_gameClearColorCameraGO == null)
        {
            m_gameClearColorCameraGO = GameObject.Find("GameClearColorCamera");
        }
        return m_gameClearColorCameraGO;
    }
    public Camera getGameClearColorCamera()
    {
        if (m_gameClearColorCamera == null)
        {
            getGameClearColorCameraGO();
            if (m_gameClearColorCameraGO != null)
            {
                m_gameClearColorCamera = m_gameClearColorCameraGO.GetComponent<Camera>();
            }
        }
        return m_gameClearColorCamera;
    }

    public void gcloidVoiceJoinRoom(string msg)
    {
        SandyEvent se = new SandyEvent(SandyEventEnum.OnJoinRoomComplete, msg, null);
        sendAppEvent(se);
    }

    public void gcloidVoiceQuitRoom(string msg)
    {
        SandyEvent se = new SandyEvent(SandyEventEnum.OnQuitRoomComplete, msg, null);
        sendAppEvent(se);
    }

    public void gcloidVoiceChangeRoom(string msg)
    {
        SandyEvent se = new SandyEvent(SandyEventEnum.OnChangeRoomComplete, msg, null);
        sendAppEvent(se);
    }

    public void gcloidVoiceMemberVoice(int[] members, int count)
    {
        SandyEvent se = new SandyEvent(SandyEventEnum.OnMemberVoice, members, count);
        sendAppEvent(se);
    }

    public GMEVoiceManager m_GMEVoiceManager;
    public GMEVoiceManager createGMEVoice(string openID, byte[] authBuffer, string sdkAppID = "YOUR_GME_APP_ID") {
        if(m_GMEVoiceManager == null) {
            GameObject t_go = new GameObject();
            t_go.name = "GMEVoice";
            GMEUserConfig.Init(sdkAppID, openID, authBuffer);
            m_GMEVoiceManager = t_go.AddComponent<GMEVoiceManager>();
        }
        return m_GMEVoiceManager;
    }

    public void removeAllCache()
    {
        Loading.removeAllCache();
    }

    public void quitGame()
    {
        Application.Quit();
    }

    public void uploadIconServerSucceed(string s)
    {
        SandyEvent se = new SandyEvent(SandyEventEnum.uploadIconServerSucceedEvent, null, null);
        se.data = s;
        sendAppEvent(se);
    }

    public void uploadIconServerError(string c)
    {
        SandyEvent se = new SandyEvent(SandyEventEnum.uploadIconServerErrorEvent, null, null);
        se.data = c;
        sendAppEvent(se);
    }

    public void choiceUploadIconError()
    {
        SandyEvent se = new SandyEvent(SandyEventEnum.choiceUploadIconErrorEvent, null, null);
        sendAppEvent(se);
    }
     
    public GameuiPanel gameuiPanel;
    AssetBundle gameuipanel_ab;
    void loadGameuiPanel()
    {
        GameObject go;
        if (ToolUtils.isWinPlayer() && !SandyCore.forcePC)
        {
            string resPath = SandyVer.res_v + "gui/scene/gameuipanel";
            go = Instantiate(Resources.Load(resPath)) as GameObject;
            go.transform.SetParent(GameObject.Find("UI Root").transform, false);
            trace("GameMain load gameuipanel1");
        }
        else if (ToolUtils.isRelease())
        {
            string resPath = SandyServices.getGamePathURL() + "/res/ui/" + SandyVer.res_v + "gui/scene/gameuipanel.assetbundle";
            gameuipanel_ab = AssetBundle.LoadFromFile(SandyServices.getPhoneUrl(resPath));
            go = Instantiate(gameuipanel_ab.LoadAsset("gameuipanel")) as GameObject;
            go.transform.SetParent(GameObject.Find("UI Root").transform, false);
            trace("GameMain load gameuipanel2");
        }
        else
        {
            UnityEngine.Object dengluObj = Resources.Load(SandyVer.res_v+"gui/scene/gameuipanel");
            go = Instantiate(dengluObj) as GameObject;
            go.transform.SetParent(GameObject.Find("UI Root").transform, false);
            trace("GameMain load gameuipanel3");

        }
        Canvas canvas = go.GetComponent<Canvas>();
        canvas.overrideSorting = true;
        canvas.sortingOrder = 1100;
        gameuiPanel = go.GetComponent<GameuiPanel>();
    }

    public GameVideoPlayer gameVideoObj;
    AssetBundle videopanel_ab;
    public SandyVideo getVideo() {
        if (gameVideoObj == null)
        {
            loadVideoPanel();
        }
        if(gameVideoObj == null) {
            return null;
        }
        return gameVideoObj.player;
    }
    void loadVideoPanel()
    {
        GameObject go;
        if (ToolUtils.isWinPlayer() && !SandyCore.forcePC)
        {
            string resPath = SandyVer.res_v + "gui/scene/videopanel";
            go = Instantiate(Resources.Load(resPath)) as GameObject;
            go.transform.SetParent(GameObject.Find("UI Root").transform, false);
            trace("GameMain load videopanel1");
        }
        else if (ToolUtils.isRelease())
        {
            string resPath = SandyServices.getGamePathURL() + "/res/ui/" + SandyVer.res_v + "gui/scene/videopanel.assetbundle";
            videopanel_ab = AssetBundle.LoadFromFile(SandyServices.getPhoneUrl(resPath));
            go = Instantiate(videopanel_ab.LoadAsset("videopanel")) as GameObject;
            go.transform.SetParent(GameObject.Find("UI Root").transform, false);
            trace("GameMain load videopanel2");
        }
        else
        {
            UnityEngine.Object dengluObj = Resources.Load(SandyVer.res_v + "gui/scene/videopanel");
            go = Instantiate(dengluObj) as GameObject;
            go.transform.SetParent(GameObject.Find("UI Root").transform, false);
            trace("GameMain load videopanel3");

        }
        Canvas canvas = go.GetComponent<Canvas>();
        canvas.overrideSorting = true;
        canvas.sortingOrder = 1200;
        gameVideoObj = go.GetComponent<GameVideoPlayer>();
    }


    public void setShakePhoneEnabled(bool b, float check_dis, bool shake)
    {
        if (GameLoading.shake == null)
        {
            GameObject go = new GameObject();
            go.name = "shake";
            GameLoading.shake = go.gameObject.AddComponent<ShakePhone>();
            GameLoading.shake.enabled = false;
            addEventListener(SandyEventEnum.shakePhoneEvent, shakeHandle, "GameMain");
        }
        if (GameLoading.shake != null)
        {
            GameLoading.shake.check_dis = check_dis;
            GameLoading.shake.enabledShake = shake;
            GameLoading.shake.enabled = b;
        }
    }
    private void shakeHandle(SandyEvent evt)
    {
        if (gameuiPanel != null)
        {
            gameuiPanel.showUploadLog();
        }
    }
    
    public static SandyTouchUI touchUI;
    public SandyTouchUI getTouch()
    {
        if(touchUI == null)
        {
            openTouch();
        }
        if (touchUI == null)
        {
            return null;
        }
        return touchUI;
    }
    public void setTouchUIVisible(bool b)
    {
        getTouch();
        if (touchUI != null)
        {
            touchUI.gameObject.SetActive(b);
        }
    }
    static void openTouch()
    {
        GameObject go;
        if (ToolUtils.isWinPlayer() && !SandyCore.forcePC)
        {
            string resPath = SandyVer.res_v + "gui/global/touch";
            go = Instantiate(Resources.Load(resPath)) as GameObject;
            go.transform.SetParent(GameObject.Find("UI Root").transform, false);
            trace("GameMain load openTouch111");

        }
        else if (ToolUtils.isRelease())
        {
            string resPath = SandyServices.getGamePathURL() + "/res/ui/" + SandyVer.res_v + "gui/global/touch.assetbundle";
            AssetBundle ab = AssetBundle.LoadFromFile(SandyServices.getPhoneUrl(resPath));
            go = Instantiate(ab.LoadAsset("touch")) as GameObject;
            go.transform.SetParent(GameObject.Find("UI Root").transform, false);
            trace("GameMain load openTouch222");

        }
        else
        {
            UnityEngine.Object dengluObj = Resources.Load(SandyVer.res_v + "gui/global/touch");
            go = Instantiate(dengluObj) as GameObject;
            go.transform.SetParent(GameObject.Find("UI Root").transform, false);
            trace("GameMain load openTouch333");

        }
        Canvas canvas = go.GetComponent<Canvas>();
        canvas.overrideSorting = true;
        canvas.sortingOrder = 1100;
        touchUI = go.GetComponent<SandyTouchUI>();
    }

    private Replay _replay;
    public Replay getReplay()
    {
        if (_replay == null)
        {
            _replay = SandyUIRoot.Instance().gameObject.AddComponent<Replay>();
        }
        return _replay;
    }

    public void InitVuforia()
    {
    }
    private ARctrl arc;
    static public string arKey;
    private AssetBundle arc_ab;
    public bool startAR(string key)
    {
        if (string.IsNullOrEmpty(key)) {
            arKey = m_Sdk.GetArParams();
        } else {
            arKey = key;
        }
        if(arc==null)
        {
            GameObject go;
            if ((ToolUtils.isWinPlayer()||ToolUtils.isMacEditor()) && !SandyCore.forcePC)
            {
                string resPath = SandyVer.res_v + "ar/arp";
                go = Instantiate(Resources.Load(resPath)) as GameObject;
                trace("GameMain load ar1");
            }
            else if (ToolUtils.isRelease())
            {
                string resPath = SandyServices.getGamePathURL() + "/res/ui/" + SandyVer.res_v + "ar/arp.assetbundle";
                if (arc_ab == null)
                    arc_ab = AssetBundle.LoadFromFile(SandyServices.getPhoneUrl(resPath));
                go = Instantiate(arc_ab.LoadAsset("arp")) as GameObject;
                trace("GameMain load ar2");
            }
            else
            {
                UnityEngine.Object dengluObj = Resources.Load(SandyVer.res_v + "ar/arp");
                go = Instantiate(dengluObj) as GameObject;
                trace("GameMain load ar3");

            }
            arc = go.transform.GetComponent<ARctrl>();
            return arc.FindSuc();
        }
        else
        {
            arc.gameObject.SetActive(true);
            return arc.FindSuc();
        }
    }
    public void hideAR()
    {
        if(arc!=null)
            DestroyImmediate(arc.gameObject);
        arc = null; 
    }
    public override void OnApplicationQuit()
    {
        hideAR();
        base.OnApplicationQuit();
    }
}
