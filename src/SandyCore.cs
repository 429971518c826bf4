/*
 * Keeps global game state in static fields: cameras, skyboxes, sockets, the UI root, version
 * records, tuning flags and cached scene objects. Several properties only forward to PackConfig
 * settings or to httpVersion. A lazily created singleton owns the popup manager. Its initAll sets
 * up the clear-colour camera once. Small helpers cache lookups on first use, copy animation clips
 * and build a key from the client version.
 */
using UnityEngine;
using UnityEngine.UI;


public class SandyCore
{

    public static bool testHotUpdate = false;
    public static bool noNeedUpdate = false;
    public static bool loadResoucesFromAB = false;
    public static bool showLoadProgressBool = true;

    public SandyPopupwinManager popupwin;
    public SandyModelLocator modelLocator;

    /// <summary>
    /// useNewLuaLoader reads httpVersion, and getKey reads clientVersion.
    /// </summary>
    public static VersionListVO httpVersion = new VersionListVO(false);
    public static VersionListVO clientVersion = new VersionListVO(false);
    public static VersionListVO packclientVersion = new VersionListVO(true);

    /// <summary>
    /// These four properties read PackConfig on every get, so they follow whatever asset is
    /// currently loaded.
    /// </summary>
    public static bool forcePC
    {
        get
        {
            return PackConfig.GetInstance().is_Simulate_Mobile;
        }
    }

    public static bool IsTest
    {
        get
        {
            return PackConfig.GetInstance().is_Test_Environment;
        }
    }

    public static bool isTest2
    {
        get
        {
            return PackConfig.GetInstance().is_Inner;
        }
    }

    public static bool isTest3
    {
        get
        {
            return PackConfig.GetInstance().is_Read_Config_From_Local;
        }
    }

    public static bool useNewLuaLoader
    {
        get {
            return httpVersion.new_lua_loader;
        }
    }

    public static int renderLevel = 0;

    public static bool s_bFreshmanHelp = false;
    public static bool haveRoled = false;
    public static bool haveRoled2 = false;

    private static SandyCore _instance;
    /// <summary>
    /// Created on first access; the constructor does no setup, so initAll has to be called
    /// separately.
    /// </summary>
    public static SandyCore instance
    {
        get
        {
            if (_instance == null)
            {
                _instance = new SandyCore();
            }
            return _instance;
        }
    }

    /// <summary>
    /// inited is static while popupwin belongs to each instance, so only the first object to call
    /// initAll gets popupwin set.
    /// </summary>
    public static bool inited = false;

    public static Transform getdelObjs()
    {

        // Returns null until a GameObject named "delObjs" exists, then caches its transform for
        // later calls.
        if (delObjs == null && GameObject.Find("delObjs") != null)
        {
            delObjs = GameObject.Find("delObjs").transform;
        }
        return delObjs;
    }

    /// <summary>
    /// 主摄像机
    /// </summary>
    public static Camera uiCamera;

    /// <summary>
    /// 战斗中间场景的摄像机
    /// </summary>
    public static Camera battleMiddleCam;

    public static SandyCamera battleMiddleCam2;

    public static Skybox battleSkyBox;

    /// <summary>
    /// 战斗开始动画摄像机动画
    /// </summary>
    public static Animator battleMiddleCamAnim;

    public static Transform battleCamAir;

    public static Camera clearCam;

    public static Camera trailCam;

    public static GameObject trailObj;

    /// <summary>
    /// 弹窗摄像机
    /// </summary>
    public static Camera popSceneCam;

    public static Camera renderCam1;
    public static Camera renderCam2;
    public static Camera renderCam3;

    /// <summary>
    /// 战斗场景 伪余晖
    /// </summary>
    public static GameObject battleCamContainer;

    public static Skybox skybox;
    /// <summary>
    /// 战斗场景加载完数据后
    /// 伪余晖开始打开，用来掩盖战斗情景，避免玩家看到加载战斗
    /// 就没有装备开
    /// </summary>
    public static GameObject battleCamContainerBase;

    /// <summary>
    /// 游戏总对象
    /// </summary>
    public static SandyGame game;

    /// <summary>
    /// 主要的光源
    /// </summary>
    public static Light light;

    /// <summary>
    /// 主服务器
    /// </summary>
    public static SandySocketManager mainSocketManager;

    /// <summary>
    /// 聊天服务器
    /// </summary>
    public static SandySocketManager chatSocketManager;

    public static GameObject soundObj;

    public static PatchesVO patches;

    public static SandyUIRoot uiRoot;

    /// <summary>
    /// ui设计的打开关闭动画
    /// </summary>
    public static Animation popAnim;

    public static Transform delObjs;

    public static int _clearMemSpeed;
    /// <summary>
    /// A positive _clearMemSpeed overrides the default of half the current FPS; for example, 60 fps
    /// gives 30.
    /// </summary>
    public static int clearMemSpeed
    {
        get
        {
            if (_clearMemSpeed > 0)
            {
                return _clearMemSpeed;
            }
            return ProfilerPanel.getFps() / 2;
        }
    }


    public static bool byteArrayBuf_flag = true;
    public static bool byteArrayData_flag = true;
    public static bool byteArrayData_flag2 = true;
    public static bool eventDispatcher_float = false;
    public static bool monoCache_flag = false;
    public static bool luaState_flag = true;
    public static bool RequestMessageQueueBool = true;
    public static bool luastateBool = false;
    public static bool TaskState_flag = false;

    public static int reportId1 = 0;
    public static int reportId2 = 0;

    /// <summary>
    /// Caches the Skybox from battleMiddleCam on the first call, so battleMiddleCam must already be
    /// set.
    /// </summary>
    public static Skybox getBattleSkyBox()
    {
        if (battleSkyBox == null)
        {
            battleSkyBox = battleMiddleCam.GetComponent<Skybox>();
        }
        return battleSkyBox;
    }

    public static string timerNum1 = string.Empty;
    public static string timerNum2 = string.Empty;
    public static int disposeTime1 = 4;
    public static int disposeTime2 = 6;

    public void initAll()
    {
        if (inited)
        {
            return;
        }
        renderLevel = SandyRoleEffectEnum.RenderLevel_H;
        inited = true;
        popupwin = SandyPopupwinManager.Instance();

        // Makes "GameClearColorCamera" an orthographic camera that clears only depth, draws first
        // at depth -100 and adds the swf layer to its mask. If the object is missing, GetComponent
        // on null throws NullReferenceException.
        var clearCamObj = GameObject.Find("GameClearColorCamera");
        clearCam = clearCamObj.GetComponent<Camera>();
        clearCam.clearFlags = CameraClearFlags.Depth;
        clearCam.orthographic = true;
        clearCam.orthographicSize = 1;
        clearCam.nearClipPlane = -10;
        clearCam.farClipPlane = 10;
        clearCam.cullingMask |= 1 << LayerEnum.swf;
        clearCam.useOcclusionCulling = false;
        clearCam.depth = -100;
        clearCam.transform.position = new Vector3(0, 0, 0);
        clearCam.transform.eulerAngles = new Vector3(0, 0, 0);
        clearCam.transform.localScale = new Vector3(1, 1, 1);
    }

    public static void copyPopAnim(Animation a)
    {
        // Adds every clip of popAnim to a under the same state name, so a can play them by those
        // names.
        var ie = popAnim.GetEnumerator();
        while (ie.MoveNext())
        {
            a.AddClip((ie.Current as AnimationState).clip, (ie.Current as AnimationState).name);
        }
    }

    public static GameObject bodyEffect;
    public static string getKey()
    {
        // Joins product code and id with "#" and a fixed "cc" suffix; for example, code "A" and id
        // "30" give "A#30#cc".
        return SandyCore.clientVersion.PRODUCTCODE + "#" + SandyCore.clientVersion.PRODUCTID + "#cc";
    }

}
