/*
 * Holds engine-wide static settings: the current scene name with checks against two scene
 * constants, a frame rate, and delegate hooks. Through these hooks, callers set camera position,
 * rotation and FOV, or fetch the game, UI root and socket managers.
 */
using UnityEngine;

public class SandyEngConfig
{
    public static string currentScene;
    public static bool isInMainCity()
    {
        return currentScene == SceneEnum.scene2;
    }

    public static bool isInBattleCity()
    {
        return currentScene == SceneEnum.scene3;
    }


    /// <summary>
    /// 设置摄像机的位置
    /// </summary>
    public delegate void CAM_setCamPos(Vector3 v,bool tween = true,float time = 1,bool force = false);

    public delegate void CAM_setCamRot(Vector3 v, bool tween = true, float time = 1, bool force = false);

    public delegate void CAM_setCamFov(float f, bool tween = true, float time = 1, bool force = false);

    public delegate bool CAM_getIsFirst();

    public delegate SandyGame GET_game();

    public delegate ISandyUIRoot GET_uiroot();

    public delegate SandySocketManager GET_gameSocket();

    public delegate SandySocketManager GET_chatSocket();

    /// <summary>
    /// These hook fields are null until assigned; invoking one before then throws
    /// NullReferenceException.
    /// </summary>
    public static CAM_setCamPos setCamPos;

    public static CAM_setCamRot setCamRot;

    public static CAM_setCamFov setCamFov;
    
    public static CAM_getIsFirst getIsFirst;

    public static GET_game getGame;

    public static GET_uiroot getUIRoot;

    /// <summary>
    /// 获取主服务器
    /// </summary>
    public static GET_gameSocket getGameSocket;

    public static GET_chatSocket getChatSocket;

    private static bool initConfiged = false;
    /// <summary>
    /// Only sets a once-flag; later calls return at once.
    /// </summary>
    public static void initConfig()
    {
        if (initConfiged)
        {
            return;
        }
        initConfiged = true;
    }

    /// <summary>
    /// GC.startCheck scales its frame-count thresholds by this value.
    /// </summary>
    public static int targetFrameRate = 30;

    public static bool luaInit = false;
}
