/*
 * Connects the Unity game to a native Android SDK layer in both directions. Outbound methods pass
 * game requests to SDKEventManager or to the current Android activity: login, payment, sharing,
 * photo picking, voice, recording, tracking and role data. Inbound results come back as string
 * callbacks, most of them JSON messages to proxyToGame, which turns them into SandyEvents through
 * sendAppEvent or hands them to Lua. Awake registers the first instance, keeps it across scenes,
 * fills the Android handles through init and gives native code this GameObject's name for
 * callbacks. Several device queries cache their first non-empty answer in private string fields.
 */
using System;
using UnityEngine;
using System.Collections.Generic;
using System.IO;
using ICSharpCode.SharpZipLib.Zip;
using ElviLix;
using Random = UnityEngine.Random;

/// <summary>
/// Awake sends the GameObject name to native code only once, so renaming the object afterwards is
/// not seen by the native side.
/// </summary>
public class SDK : SandyComponent, ISDK
{
    /// <summary>
    /// init fills jc and jo once each; jo is the object read from the UnityPlayer class's static
    /// currentActivity field. On PC, init returns early and both stay null.
    /// </summary>
    public static AndroidJavaClass jc = null;
    /// <summary>
    /// getCachePath, GetSdcardPath, ProxySetCallbackGameObject, proxyRefreshPicture and the
    /// non-editor path of setLocalStorage call jo with no null check, so init must have filled it
    /// first. Other callers check for null and fall back to an empty result or skip the call.
    /// </summary>
    public static AndroidJavaObject jo = null;

    public bool flag12 = true;
    public static bool flag6 = true;

    private static JsonObject jsonObj = new JsonObject();

    public SDK()
    {
    }

    /// <summary>
    /// Set by the first Awake. A later instance finds it non-null and returns from Awake before
    /// init and callback registration, but that instance is not destroyed.
    /// </summary>
    public static SDK instance;

    /// <summary>
    /// Holds the serialized areaInfo JSON stored by OnGetGameArea. It stays empty until an
    /// SDK_FOREIGN_GAME_AREA_INFO success arrives.
    /// </summary>
    private string _gameArea = string.Empty;

    /// <summary>
    /// In these lazily filled caches, an empty string means "not fetched yet". If the SDK itself
    /// answers with an empty string, the getter asks again on the next call.
    /// </summary>
    private string _strChannelCode = string.Empty;
    private string _strChannelVersion = string.Empty;
    private string _imei = string.Empty;
    /// <summary>
    /// Holds the combined "model|OS version" string built by GetModel, not just an OS name.
    /// </summary>
    private string _strOs = string.Empty;
    private string _mac = string.Empty;
    private string _ar = string.Empty;

    private string _strAdCode = string.Empty;
    private string _version = string.Empty;
    /// <summary>
    /// Holds the last payment info. ProxyPay and the SDK_REPAIR_PAY branch write it, and an SDK_PAY
    /// success sends it to Lua. A pay success therefore reports whichever order was stored most
    /// recently.
    /// </summary>
    private string payInfoJson = string.Empty;

    public static bool iosSelectImg_flag = true;
    /// <summary>
    /// Filled on first use by getCachePath from the native side. It is static, so every SDK
    /// instance shares it.
    /// </summary>
    private static string _cachePath = string.Empty;
    /// <summary>
    /// Three states: 0 = not asked yet, 1 = not an emulator, 2 = emulator.
    /// </summary>
    private static int _isEmulator = 0;

    /// <summary>
    /// Flipped on each OnApplicationPause call and cleared in OnEnable, so it tells whether the
    /// next call is treated as a pause or a resume.
    /// </summary>
    private bool isPause;
    /// <summary>
    /// When true, proxyVoiceRecordStart forces encryption on, whatever the caller passes.
    /// </summary>
    public static bool flag33 = false;

    /// <summary>
    /// Set by OnInitSucceed. Once true, ProxyInit returns without asking the SDK to initialize
    /// again.
    /// </summary>
    public bool m_sdkInitSuccess = false;
    /// <summary>
    /// Guards OnInitSucceed so its body runs only once, even if several SDK_INIT success messages
    /// arrive.
    /// </summary>
    private bool OnInitSucceed_bool = false;

    /// <summary>
    /// The order matters here: instance is claimed first, init fills jo, and only then can
    /// ProxySetCallbackGameObject call into the activity.
    /// </summary>
    void Awake()
    {
        // A second component arriving here logs and stops, leaving the existing singleton and its
        // native registration unchanged.
        if (instance != null)
        {
            SandyDebug.LogError("instance not is null");
            return;
        }
        instance = this;

        // Keeps the GameObject alive across scene loads, so native callbacks addressed to its name
        // still find it.
        DontDestroyOnLoad(this);
        SandyDebug.Log("SDK.cs Awake(). Game Start");
        SDK.init();

        // The editor has no Android activity behind jo, so callback registration is skipped there.
        if (!ToolUtils.isEditor())
        {
            ProxySetCallbackGameObject();
        }
    }

    /// <summary>
    /// Last height received in OnAndroidKeyboard, also readable and writable through
    /// AndroidKeyboardHeight.
    /// </summary>
    private int _androidKeyboardHeight;



    //安卓单例，IOS不需要
    public static void init()
    {
        // Static and idempotent: each handle is created only while still null, so repeated calls
        // reuse the same Java objects. On PC nothing is created.
        if (ToolUtils.isPC())
            return;

        if (jc == null)
        {
            jc = new AndroidJavaClass("com.unity3d.player.UnityPlayer");
        }

        if (jo == null)
        {
            jo = jc.GetStatic<AndroidJavaObject>("currentActivity");
        }
    }

    /// <summary>
    /// Resetting here means the first OnApplicationPause after the component is enabled is treated
    /// as a pause.
    /// </summary>
    void OnEnable()
    {
        isPause = false;
    }

    /// <summary>
    /// Takes no pause flag, so the direction comes only from isPause. The first call after OnEnable
    /// traces the stop event, the second the restart event, the third stop again. One missed call
    /// would swap the two from then on.
    /// </summary>
    void OnApplicationPause()
    {
        SandyDebug.Log("OnApplicationPause  " + isPause);
        if (!isPause)
        {
            pauseTime();
        }
        else
        {
            resumeList();
        }
        isPause = !isPause;
    }

    private void resumeList()
    {
        trace("OnApplicationReStartEvent");
    }

    private void pauseTime()
    {
        trace("OnApplicationStopEvent");
    }

    /// <summary>
    /// Returns an empty string instead of calling native code when jo is null.
    /// </summary>
    public string getAppJarVersion()
    {
        return null == jo ? string.Empty : jo.Call<string>("getAppJarVersion");
    }

    public void initGCloud()
    {
        trace("initGCloud");
        if (null == jo)
            return;
        jo.Call("initGCloud");
    }

    //----数据操作
    public static string getCachePath()
    {
        // Asks the activity once and caches the path for later calls. An empty answer is asked for
        // again next time.
        if (_cachePath == string.Empty)
        {
            _cachePath = jo.Call<string>("GetpersistentDataPath");
        }
        return _cachePath;
    }

    /// <summary>
    /// Not cached. When SandyCore.isTest2 is set it uses Unity's persistentDataPath, otherwise it
    /// asks the native side through jo.
    /// </summary>
    public string GetSdcardPath()
    {
        string sdcardPath = string.Empty;
        if (SandyCore.isTest2)
        {
            sdcardPath = Application.persistentDataPath;
        }
        else
        {
            sdcardPath = jo.Call<string>("GetSdcardPath");
        }

        return sdcardPath;
    }

    public string getGameArea()
    {
        return _gameArea;
    }

    /// <summary>
    /// Also called from proxyToGame with the serialized areaInfo object. Each call replaces the
    /// stored value.
    /// </summary>
    public void OnGetGameArea(string gameArea)
    {
        SandyDebug.Log("gameArea : " + gameArea);
        _gameArea = gameArea;
    }

    //获取渠道CODE
    public string GetChannelCode()
    {
        // Asks SDKEventManager only while the cache is empty. After the first non-empty answer,
        // the stored value is returned without a call.
        if (_strChannelCode == string.Empty)
        {
            _strChannelCode = SDKEventManager.GetChannelCode();
            SandyDebug.Log("SDKEventManager.GetChannelCode() strChannelCode : " + _strChannelCode);
        }
        return _strChannelCode;
    }

    //获取渠道CODE
    public string GetChannelVersion()
    {
        if (_strChannelVersion == string.Empty)
        {
            _strChannelVersion = SDKEventManager.GetChannelVersion();
            SandyDebug.Log("SDKEventManager.GetChannelVersion() strChannelVersion : " + _strChannelVersion);
        }
        return _strChannelVersion;
    }

    //获取操作系统
    public string GetOS()
    {
        // The result is "Android" on every platform, and GetModel builds it into its device
        // string.
        string os = "pc";
        os = "Android";
        return os;
    }

    //获取偶偶在线ID
    public string GetBuglyID()
    {
        // Not cached: each call asks SDKEventManager again and logs the answer.
        string buglyId = SDKEventManager.GetBuglyId();
        SandyDebug.Log("SDKEventManager.GetBuglyId() buglyId : " + buglyId);
        return buglyId;
    }

    public string GetImei()
    {
        if (_imei == string.Empty)
        {
            _imei = SDKEventManager.GetIMEI();
            SandyDebug.Log("SDKEventManager.GetIMEI() imei : " + _imei);
        }
        return _imei;
    }

    //是否模拟器
    public static bool isEmulator()
    {
        // The native answer is lower-cased and compared with "true", so "True" gives 2 and
        // anything else, including an empty string, gives 1. Off Android the field stays 0, so the
        // result is false and no native call is made. The log line asks the SDK a second time.
        if (ToolUtils.isAndroid() && _isEmulator == 0)
        {
            _isEmulator = (SDKEventManager.GetIsEmulator().ToLower() == "true") ? 2 : 1;
            SandyDebug.Log("SDKEventManager.GetIsEmulator()" + SDKEventManager.GetIsEmulator() +
                           ", isEmulator_n :" + _isEmulator);
        }

        return _isEmulator == 2 ? true : false;
    }

    public static string getGameInfo()
    {
        return SDKEventManager.GetGameInfo();
    }

    public static void saveGameInfo(string s)
    {
        SDKEventManager.SaveGameInfo(s);
    }

    //设备相关信息
    public string GetModel()
    {
        // Built once from three values. For example, model "X1" and system version "10" give
        // "X1|Android 10".
        if (_strOs == string.Empty)
        {
            string model = SDKEventManager.GetDeviceModel();
            string deviceVersion = SDKEventManager.GetSystemVersion();
            string getOS = GetOS();

            _strOs = model + "|" + getOS + " " + deviceVersion;
            SandyDebug.Log("SDKEventManager.GetDeviceModel(), SDKEventManager.GetSystemVersion() getOS : " + _strOs);
        }
        return _strOs;
    }

    //获取设备号
    public string GetMac()
    {
        // The value comes from SDKEventManager.GetDeviceID, whatever the getter and log text are
        // called.
        if (_mac == string.Empty)
        {
            _mac = SDKEventManager.GetDeviceID();
            SandyDebug.Log("SDKEventManager.GetDeviceMac() mac : " + _mac);
        }
        return _mac;
    }

    public string GetArParams()
    {
        if (_ar == string.Empty)
        {
            _ar = SDKEventManager.GetArParams();
            SandyDebug.Log("SDKEventManager.GetArParams() mac : " + _ar);
        }
        return _ar;
    }

    public string GetAdCode()
    {
        if (_strAdCode == string.Empty)
        {
            _strAdCode = SDKEventManager.GetAdCode();
            SandyDebug.Log("SDKEventManager.GetAdCode() strAdCode : " + _strAdCode);
        }
        return _strAdCode;
    }

    //获取设备的电量
    public int GetPower()
    {
        // Not cached. An empty answer becomes "0", so the result is 0, and "85" gives 85.
        // int.Parse throws on a value such as "85.5" or "abc", and nothing here catches it.
        string strBattery = SDKEventManager.GetBatteryLevel();
        if (strBattery == string.Empty)
        {
            strBattery = "0";
        }
        int nPower = int.Parse(strBattery);
        SandyDebug.Log("SDKEventManager.GetBatteryLevel() strBattery : " + strBattery + ", nPower : " + nPower);
        return nPower;
    }

    /// <summary>
    /// Lazily cached like the other getters, but without a log line.
    /// </summary>
    public string GetVersion()
    {
        if (_version == string.Empty)
        {
            _version = SDKEventManager.GetVersionName();
        }
        return _version;
    }

    public string GetDeviceLanguage()
    {
        return SDKEventManager.GetDeviceLanguage();
    }

    public string GetSdkParams()
    {
        return SDKEventManager.GetSdkParams();
    }

    /// <summary>
    /// Tells the native layer which GameObject should receive its callbacks. jo must already be set
    /// by init.
    /// </summary>
    public void ProxySetCallbackGameObject()
    {
        string goname = this.gameObject.name;
        jo.Call("proxySetCallbackGameObjectName", goname);
    }

    //
    public void ProxyUpLoadScore(string store, string id)
    {
        // Forwards both strings unchanged to SDKEventManager.UpdataScore after logging them.
        SandyDebug.Log("callProxy  upLoadScore. store : " + store + ", id : " + id);
        SDKEventManager.UpdataScore(store, id);
    }


    /// <summary>
    /// The result does not come back here: it arrives later as an SDK_INIT message to proxyToGame,
    /// which calls OnInitSucceed or OnInitFailed.
    /// </summary>
    public void ProxyInit(string is_in_review_state, string is_use_https, string is_use_review_url, string sdk_type)
    {
        if (m_sdkInitSuccess)
        {
            return;
        }
        SandyDebug.Log("ProxyInit is_in_review_state : " + is_in_review_state + ", is_use_https : " + is_use_https +
                       ", is_use_review_url : " + is_use_review_url + ", sdk_type" + sdk_type);

        // SandyCore.httpVersion is read with no null check, so it must be loaded before this runs.
        // OnInitSucceed and OnInitFailed, by contrast, check it.
        string isMainLand = ElviLix.CollectionManager.GetIsMainLand();
        string twitter_redirect_url = SandyCore.httpVersion.twitter_callback_url;

        string pre_status = SandyCore.httpVersion.pre_status;
        string fb_permissions = SandyCore.httpVersion.fb_permissions;
        string customer_email = SandyCore.httpVersion.customer_email;
        SandyDebug.Log("twitter_redirect_url : ", twitter_redirect_url, ", isMainLand : ", isMainLand);
        SDKEventManager.Init(is_in_review_state, is_use_https, is_use_review_url, sdk_type, isMainLand, twitter_redirect_url, pre_status, fb_permissions, customer_email);
    }

    //
    public void ProxySetDebug(string debug)
    {
    }

    /// <summary>
    /// The result comes back asynchronously as an SDK_LOGIN or SDK_LOGIN_NO_DATA message to
    /// proxyToGame.
    /// </summary>
    public void ProxyLogin()
    {
        SDKEventManager.Login();
    }

    //
    public void ProxyLogout()
    {
        SDKEventManager.Logout();
    }

    //
    public void ProxyPay(string gameOrderNo, float cash, string productId, int count, string callBackInfo, string callBackUrl, string shopImageName, string roleId, string roleName, string roleLevel, string serverId, string serverName)
    {
        // Only six of the twelve values go into payInfoJson, and it is stored before the SDK call.
        // The SDK_PAY success branch can then attach the order details to its Lua report.
        JsonObject _payInfo = new JsonObject();
        _payInfo["gameOrderNo"] = gameOrderNo;
        _payInfo["cash"] = cash;
        _payInfo["productId"] = productId;
        _payInfo["count"] = count;
        _payInfo["callBackInfo"] = callBackInfo;
        _payInfo["callBackUrl"] = callBackUrl;
        payInfoJson = _payInfo.Serialize();
        // Numbers are passed as strings. float.ToString uses the current culture, so on some
        // locales 6.5 becomes "6,5".
        SDKEventManager.Recharge(cash.ToString(), callBackInfo, callBackUrl, count.ToString(), gameOrderNo, productId, shopImageName, roleId, roleName, roleLevel, serverId, serverName);
    }

    //
    public void ProxyExit()
    {
        SDKEventManager.Exit();
    }

    /// <summary>
    /// Runs at most once. Once init has succeeded, m_sdkInitSuccess also blocks further ProxyInit
    /// calls.
    /// </summary>
    public void OnInitSucceed(string Info, string omCode)
    {
        if (OnInitSucceed_bool)
        {
            return;
        }
        OnInitSucceed_bool = true;
        
        trace("sdk OnInitSucceed", Info, omCode);

        // Startup reporting happens only when the HTTP version data is loaded. The rest of the
        // method runs either way.
        if (SandyCore.httpVersion != null)
        {
            GameReport.gameReportDataByDefault(StartupContants.sdk_init_succ.ToString());
            SandyLuaIO.gameStartReport(StartupContants.sdk_init_succ);
        }

        m_sdkInitSuccess = true;

        // Stores omCode in GameSaveData before the event goes out, so listeners to OnInitSucceed
        // can read it there as well as from the event.
        GameSaveData.omCode = omCode;

        // 初始化完SDK 开始下载资源
        SandyEvent e1 = new SandyEvent("OnInitSucceed", omCode, null);
        sendAppEvent(e1);

        // Lua decides whether the first loading step starts now. If it is delayed, whatever
        // triggers it later must call Loading1.init itself.
        if (SandyLuaIO.IsDelayInitSDK())
        {
            trace("SDK.OnInitSucceed skip call Loading1.init");
        }
        else
        {
            Loading.Instance().ld1.init();
        }
    }

    /// <summary>
    /// Not guarded like OnInitSucceed: every failure message reports, sends an event and logs
    /// again. It leaves m_sdkInitSuccess false, so ProxyInit can be tried again.
    /// </summary>
    public void OnInitFailed(string failInfo)
    {
        if (SandyCore.httpVersion != null)
        {
            GameReport.gameReportDataByDefault(StartupContants.sdk_init_fail.ToString());
            SandyLuaIO.gameStartReport(StartupContants.sdk_init_fail);
        }

        SandyEvent e1 = new SandyEvent("OnInitFailed",null, null);
        sendAppEvent(e1);
        Debug.Log("初始化失败:" + failInfo);
    }

    /// <summary>
    /// Android手机返回键的处理
    /// </summary>
    /// <param name="s"></param>
    public void onBackBtnPressed(string s)
    {
        // The string argument is ignored; every call sends the same back-button event.
        SandyEvent bb = new SandyEvent(SandyEventEnum.onBackBtnClickEvent, null, null);
        sendAppEvent(bb);
    }

    //
    public void OnSdkExit()
    {
        // Reached when an SDK_EXIT message succeeds. It passes SandyVer.code_name to the native
        // doExit.
        if (null == jo)
            return;
        jo.Call("doExit", SandyVer.code_name); // 由原生调用实现自己的退出逻辑外 需要sdk.doExit()处理
    }

    //
    public void OnLoginSuccess(string loginInfoJson)
    {
        SandyDebug.Log("OnLoginSuccess");
        // Builds a LoginSuccVO from twelve string fields of the JSON, plus the current and last
        // server fields. The SDK_DO_LEADLOGIN branch builds the same object but does not fill the
        // last-server fields.
        JsonObject json1 = new JsonObject(loginInfoJson);
        string appCode = json1.GetString("appCode");
        string appKey = json1.GetString("appKey");
        string channelCode = json1.GetString("channelCode");
        string serverVersion = json1.GetString("serverVersion");
        string adCode = json1.GetString("adCode");
        //----------------------------------------------------------------------
        string userId = json1.GetString("userId");
        string token = json1.GetString("token");
        string channelUid = json1.GetString("channelUid");
        string channelPPort = json1.GetString("channelPPort");
        string uuid = json1.GetString("uuid");
        string sdktoken = json1.GetString("sdkToken");
        string sdkuid = json1.GetString("sdkUid");
        LoginSuccVO vo =
            new LoginSuccVO(appCode, appKey, channelCode, serverVersion, adCode, userId, token, channelUid, channelPPort,
                uuid, sdktoken, sdkuid);
        vo.serverId = json1.GetString("serverId");
        vo.lastSeverId = json1.GetString("last_server_id");
        vo.lastSeverName = json1.GetString("last_server_name");

        //派发登录事件
        SandyEvent ccc = new SandyEvent(SandyEventEnum.OnLoginSuccessEvent, vo, null);
        sendAppEvent(ccc);
    }

    //
    public void OnLoginSuccessWithoutToken()
    {
        // Sends a login event with no payload, for logins that come without token data.
        SandyDebug.Log("OnLoginSuccessWithoutToken");
        //派发登录事件
        SandyEvent ccc = new SandyEvent(SandyEventEnum.OnLoginSuccessWithoutTokenEvent, null, null);
        sendAppEvent(ccc);
    }

    /// <summary>
    /// The reason is both logged and carried as the event data.
    /// </summary>
    public void OnLoginFailed(string reason)
    {
        SandyDebug.Log("登录失败：" + reason);
        //派发登录失败事件
        SandyEvent bbb = new SandyEvent(SandyEventEnum.OnLoginFailedEvent, reason, null);
        sendAppEvent(bbb);
    }

    /// <summary>
    /// The message is only logged. Listeners receive SDKRestartState with no data.
    /// </summary>
    public void OnLogout(string msg)
    {
        SandyDebug.Log("渠道注销的：" + msg);

        SandyEvent ddd = new SandyEvent(SandyEventEnum.SDKRestartState, null, null);
        sendAppEvent(ddd);
    }

    //
    public void OnPaySuccess(string info)
    {
        // Only logs. Reporting a successful payment happens in the SDK_PAY branch of proxyToGame.
        SandyDebug.Log("--支付成功：--" + info);
    }

    private void OnPayFailed(String reason)
    {
        SandyDebug.Log("支付失败：" + reason);
    }

    /// <summary>
    /// Two rules pick the share path. An image path starting with "/" forces imgType "0". If title,
    /// description and url are all empty and imgUrl is not, the call becomes an image-only share
    /// (mode "1"); otherwise a mode "2" share. For example, ("", "", "", "/sdcard/a.png", "1") ends
    /// up calling proxyShareImage("/sdcard/a.png", "0").
    /// </summary>
    public void proxyShare(string title, string des, string url, string imgUrl, string imgType)
    {
        SandyDebug.Log($"proxyShare title={title},des={des},url={url},imgUrl={imgUrl},imgType={imgType}");
        if (imgUrl != null && imgUrl.StartsWith("/") && imgType != "0")
        {
            imgType = "0";
            SandyDebug.Log("!!! call imgType is error !!! imgUrl : " + imgUrl + ", imgType : " + imgType);
        }

        // The check uses == string.Empty, so a null title, description or url does not count as
        // empty and leads to the mode "2" share.
        if (title == string.Empty && des == string.Empty && url == string.Empty && imgUrl != string.Empty)
        {
            proxyShareImage(imgUrl, imgType);
        }
        else
        {
            SDKEventManager.Share(title, des, url, imgUrl, imgType, "2");
        }
    }

    /// <summary>
    /// The same text is sent as both title and description, with mode "0" and no url or image.
    /// </summary>
    public void proxyShareText(string _text)
    {
        SDKEventManager.Share(_text, _text, string.Empty, string.Empty, string.Empty, "0");
    }

    public void proxyShareImage(string imgUrl, string imgType = "1")
    {
        SDKEventManager.Share(string.Empty, string.Empty, string.Empty, imgUrl, imgType, "1");
    }

    /// <summary>
    /// Both social share wrappers forward their arguments unchanged. The SDK_FB_SHARE_EVENT result
    /// is handled together with SDK_SHARE in proxyToGame.
    /// </summary>
    public void ShareToFaceBook(string contentUrl, string localImagePath = "")
    {
        SDKEventManager.FaceBookShare(contentUrl, localImagePath);
    }

    public void ShareToTwitter(string text, string imagePath, string linkUrl)
    {
        SDKEventManager.TwitterShare(text, imagePath, linkUrl);
    }

    void SetPause()
    {
        SandyCore.game.pauseTime();
    }

    void SetResume()
    {
        SandyCore.game.resumeTime();
    }

    /// <summary>
    /// quality and value are passed on as strings unchanged. The chosen file comes back as an
    /// SDK_PICK_IMAGE message, which proxyToGame sends to OnSelectImagePath.
    /// </summary>
    public void ProxyTailor(bool isCrop = true, string quality = "60", string value = "512")
    {
        if (isCrop)
        {
            SDKEventManager.PickPhotoWithCrop(quality, value);
        }
        else
        {
            SDKEventManager.PickPhoto(quality, value);
        }
        SandyDebug.Log("SDKEventManager.PickPhoto isCrop : " + isCrop + ", quality : " + quality + ", value : " + value);
    }

    //
    public void OnSelectImagePath(string path)
    {
        // The file is read in full and added to uploadingPhoto. Unlike onProxyOpenMultiPicker,
        // this method does not call clearData first and does not check that the file exists.
        byte[] bytes = getBytes(path);
        uploadingPhoto.addPhotoBytes(bytes);
        // With uploading enabled the path goes straight to GameMain.uploadIcon. Otherwise
        // listeners get the count of photos held in uploadingPhoto.
        if (tailor.uploadEnabled)
        {
            GameMain.Instance().uploadIcon(path);
        }
        else
        {
            // This event is sent through SandyCore.game.sendAppEvent, not this component's
            // sendAppEvent.
            SandyEvent tailorEnd = new SandyEvent(SandyEventEnum.OnTrailorEndEvent, null, null);
            tailorEnd.data = uploadingPhoto.getCount();
            SandyCore.game.sendAppEvent(tailorEnd);
        }
    }

    /// <summary>
    /// Opens the file read-only, sizes the array to its length, fills it with one Read and closes
    /// the stream. A missing path makes the FileStream constructor throw FileNotFoundException.
    /// </summary>
    byte[] getBytes(string path)
    {
        FileStream fs = new FileStream(path, FileMode.Open, FileAccess.Read);
        Byte[] bytes = new Byte[fs.Length];
        fs.Read(bytes, 0, (Int32) fs.Length);
        fs.Close();
        fs = null;
        return bytes;
    }

    //
    public void proxyOpenMultiPicker(string maxCount, string quality, string value)
    {
        // 60 is used when quality is not a valid integer. Values of 10 or less are read as a 1–10
        // scale: "8" becomes 80, "60" stays 60, "abc" falls back to 60. maxCount and value are
        // passed on unchanged.
        int intQuality = 60;
        try
        {
            intQuality = int.Parse(quality);
            if (intQuality <= 10)
            {
                intQuality = intQuality*10;
            }
        }
        catch (Exception)
        {
        }

        SDKEventManager.MultiPickerPhoto(maxCount, intQuality.ToString(), value);
        SandyDebug.Log("SDKEventManager.MultiPickerPhoto maxCount : " + maxCount + ", quality : " + quality + ", value : " + value);
    }

    public void onProxyOpenMultiPicker(string result)
    {
        // An empty or null result stops here, before uploadingPhoto is cleared, so earlier picks
        // are kept.
        if (string.IsNullOrEmpty(result) || result.Length < 1)
        {
            SandyDebug.Log("onProxyOpenMultiPicker result is IsNullOrEmpty");
            return;
        }
        uploadingPhoto.clearData();
        // Trailing separators are removed before splitting. For example, "a.jpg|b.jpg|" becomes
        // ["a.jpg", "b.jpg"].
        string[] paths = result.Trim().TrimEnd('|').Split('|');
        string strImageInfo = string.Empty;
        int photoCount = 0;
        for (int i = 0; i < paths.Length; i++)
        {
            string path = paths[i];
            // Paths that are empty or do not exist are skipped and logged, so photoCount can be
            // smaller than the number of paths received.
            if (!string.IsNullOrEmpty(path) && System.IO.File.Exists(path))
            {
                byte[] bytes = getBytes(path);
                uploadingPhoto.addPhotoBytes(bytes);
                photoCount += 1;
                strImageInfo = strImageInfo + path + "|";
            }
            else
            {
                SandyDebug.Log("onProxyOpenMultiPicker path is null. result : " + result);
            }
        }
        strImageInfo = strImageInfo.TrimEnd('|');

        // The payload is the count, then the kept paths. Two valid files give "2|a.jpg|b.jpg";
        // none give "0|". The failure branch in proxyToGame sends "-1" instead.
        SandyEvent loadMultiPickerEvent = new SandyEvent(SandyEventEnum.loadMultiPickerEvent,
            (photoCount + "|" + strImageInfo), null);
        sendAppEvent(loadMultiPickerEvent);
    }

    public void deleteImgTemp()
    {
    }

    /// <summary>
    /// Does the same SDK call as CleanPickerTempFiles.
    /// </summary>
    public void cleanImagePickerTempFiles()
    {
        SDKEventManager.CleanPickerTempFiles();
    }

    //语音录制
    public void proxyVoiceRecordStart(string path, bool enabledEnc = false)
    {
        // flag33 overrides the argument, so a caller cannot turn encryption off while it is set.
        // The recording result arrives as an SDK_VOICE_RECORD message.
        if (flag33)
        {
            enabledEnc = true;
        }
        SDKEventManager.DoVoiceRecordStart(path, enabledEnc);
    }

    //语音录制 停止
    public void proxyVoiceRecordStop()
    {
        SDKEventManager.DoVoiceRecordStop();
    }

    //语音上传
    public void proxyVoiceUpload(string localpath, string serverPath)
    {
        // The upload result arrives as SDK_VOICE_UPLOAD, carrying the download url and the key.
        SDKEventManager.DoVoiceUpload(localpath, serverPath);
    }

    //语音播放
    public void proxyVoicePlay(string path)
    {
        SDKEventManager.DoVoicePlay(path);
    }

    //语音播放 停止
    public void proxyVoicePlayStop()
    {
        SDKEventManager.DoVoicePlayStop();
    }

    //语音转换
    public void proxyVoiceTranslate(string key)
    {
        SDKEventManager.DoVoiceTranslate(key);
    }

    //实名验证
    public void proxyRealNameRegister(string isForce = "0")
    {
        // isForce is passed as a string. The outcome comes back as SDK_REAL_NAME_REGISTER and is
        // mapped to 0, 1 or 2 in proxyToGame.
        SDKEventManager.ShowRealNameRegister(isForce);
    }

    //防沉迷查询
    public void proxyAntiAddictionQuery(string isForce = "0")
    {
        SDKEventManager.ShowAntiAddictionQuery(isForce);
    }

    /// <summary>
    /// 模拟器 check
    /// return 1 模拟器 0非模拟器
    /// </summary>
    public string GetMouNiQi()
    {
        return SDK.isEmulator() ? "1" : "0";
    }

    /// <summary>
    /// Calls the activity directly, with no null check on jo.
    /// </summary>
    public void proxyRefreshPicture(string path)
    {
        jo.Call("proxyRefreshPicture", path);
    }

    /// <summary>
    /// The message string is ignored. Listeners only learn whether the save failed or succeeded.
    /// </summary>
    public void OnSaveImageFail(string strMsg)
    {
        SandyEvent onSaveImageEvent = new SandyEvent(SandyEventEnum.OnSaveImageFail, null, null);
        sendAppEvent(onSaveImageEvent);
    }

    public void OnSaveImageSucc(string strMsg)
    {
        SandyEvent onSaveImageEvent = new SandyEvent(SandyEventEnum.OnSaveImageSucc, null, null);
        sendAppEvent(onSaveImageEvent);
    }

    public void openUrl(string path, string width, string height, string color, string color2, bool auth)
    {
    }


    /// <summary>
    /// Setting this property only changes the stored value; unlike OnAndroidKeyboard it sends no
    /// event.
    /// </summary>
    public int AndroidKeyboardHeight
    {
        get
        {
            return _androidKeyboardHeight;
        }
        set
        {
            _androidKeyboardHeight = value;
        }
    }
    public void OnAndroidKeyboard(string result)
    {
        // Convert.ToInt32 turns "320" into 320 and null into 0. A non-numeric string throws
        // FormatException, and no event is sent.
        _androidKeyboardHeight = Convert.ToInt32(result);
        SandyEvent onSaveImageEvent = new SandyEvent(SandyEventEnum.OnAndroidKeyBoardHightEvent, _androidKeyboardHeight, null);
        sendAppEvent(onSaveImageEvent);
    }

    public void proxyErrorStorage()
    {
        SDKEventManager.ErrorStorage();
    }

    /// <summary>
    /// Note the direction: force = true returns the cached value when it is above zero, while force
    /// = false always asks the SDK again.
    /// </summary>
    public double freeDiskSpace(bool force = false)
    {
        // A cached value of 0 counts as "unknown", so a forced call still asks the SDK until a
        // positive value has been stored.
        if (force && diskFreeNum > 0)
            return diskFreeNum;

        string result = SDKEventManager.GetSDAvailableSize();
        SandyDebug.Log("SDKEventManager.GetSDAvailableSize() freeDiskSpace : " + result);
        // If parsing fails, the previous value is kept. For example, a first answer "1024.5"
        // stores 1024.5; a later "" throws, is caught, and 1024.5 is returned again. double.Parse
        // follows the current culture.
        try
        {
            diskFreeNum = double.Parse(result);
        }
        catch (Exception)
        {
        }

        return diskFreeNum;
    }

    /// <summary>
    /// Static, so the last known free-space value is shared by all instances.
    /// </summary>
    public static double diskFreeNum = 0;

    /// <summary>
    /// Event names whose "obj" field proxyToGame reads as a list of objects and passes straight to
    /// Lua. Duplicate entries are allowed and do not change the Contains check.
    /// </summary>
    private static List<string> multKeys = new List<string>();

    public static void addMultJsonKey(string key)
    {
        //key eventName_code
        multKeys.Add(key);
    }

    //
    public void proxyToGame(string strJson)
    {
        //proxyToGame{"eventName":"SDK_EXIT","eventData":{"code":"100","msg":"退出游戏","obj":new JsonObject(),"multObj":null}}
        SandyDebug.Log("=== proxyToGame === | strJson : " + strJson);
        // Expects {"eventName", "eventData":{"code","msg","obj"}}. This local hides the static
        // field of the same name.
        JsonObject jsonObj = new JsonObject(strJson);

        string eventName = jsonObj.GetString("eventName");
        JsonObject eventData = jsonObj.GetJsonObject("eventData");
        string code = eventData.GetString("code");

        // Registered multi-object events skip the if-else chain below entirely.
        if (multKeys.Contains(eventName))
        {
            List<JsonObject> multObj = eventData.GetListJsonObject("obj");
            string msg = eventData.GetString("msg");
            SandyDebug.Log("!!! proxyToGame eventName2 : " + eventName + " not parse !!!");
            // Lua calls here and below happen only when LuaScriptMgr exists and
            // GameMain.InitLuased is set. Messages arriving earlier are logged and dropped.
            if (LuaScriptMgr.Instance != null && GameMain.InitLuased)
            {
                string obj = string.Empty;
                // Each serialized object is followed by the separator character, including the
                // last one. For event "E", code "1", objects A and B and msg "m", Lua receives
                // "E^1^A<sep>B<sep>^m".
                for (int i = 0; i < multObj.Count; i++)
                {
                    obj = obj + multObj[i].Serialize() + "の";
                }
                LuaScriptMgr.Instance.CallLuaFunction2("SandyCStoLua.proxyToGame", eventName + "^" + code + "^" + obj + "^" + msg);
            }
            return;
        }

        // A missing or empty "obj" becomes a new empty JsonObject, so the branches below can call
        // GetString on obj2 without checking for null.
        JsonObject obj2 = (eventData.GetString("obj") == string.Empty) ? (new JsonObject()) : eventData.GetJsonObject("obj");
        string msg2 = eventData.GetString("msg");

        if (eventName == ProxyEvent.SDK_CHECK_OBB) // 检查下载obb文件
        {
            // Only successful progress messages reach the loading screen; failures are just
            // logged.
            if (ProxyEvent.IsSuccess(code))
            {
                string totalSize = obj2.GetString("totalSize").Trim();
                string currentSize = obj2.GetString("currentSize").Trim();
                string speed = obj2.GetString("speed").Trim();
                string percent = obj2.GetString("percent").Trim();
                string status = obj2.GetString("status").Trim();
                string retcode = obj2.GetString("code").Trim();
                // Seven trimmed fields joined by '|' in a fixed order: total, current, speed,
                // percent, msg, status, code. This string is the format reflashObbDownProgress
                // receives.
                string str = totalSize + "|" + currentSize + "|" + speed + "|" + percent + "|" + msg2 + "|" + status + "|" + retcode;
                SandyDebug.Log("proxyToGame -> GameLoading.instance.reflashObbDownProgress. str : " + str);
                GameLoading.instance.reflashObbDownProgress(str);
            }
            else
            {
                SandyDebug.Log("=== proxyToGame === parse strJson error.");
            }
        }
        else if (eventName == ProxyEvent.SDK_CHECK_REQUISITE_PERMISSIONS)
        {
            if (ProxyEvent.IsSuccess(code))
            {
                // The nerverNotify value is passed on as read. Any non-success code goes to the
                // fail handler instead.
                string nerverNotify = obj2.GetString("nerverNotify");
                GameLoading.instance.CheckRequisitePermissionsSuccHandler(nerverNotify);
            }
            else
            {
                GameLoading.instance.CheckRequisitePermissionsFailHandler();
            }
        }
        else if (eventName == ProxyEvent.SDK_CHECK_PERMISSIONS)
        {
            if (ProxyEvent.IsSuccess(code))
            {
            }
        }
        else if (eventName == ProxyEvent.SDK_SAVE_REC)
        {
            // Lua gets 1 for success and 0 for any other code.
            int v = ProxyEvent.IsSuccess(code) ? 1 : 0;
            if (LuaScriptMgr.Instance != null && GameMain.InitLuased)
            {
                LuaScriptMgr.Instance.CallLuaFunction("SandyCStoLua.saveVideoEnd", v);
            }
        }
        else if (eventName == ProxyEvent.SDK_MOUSE_GET_INVITE_CODE)
        {
            // These invite branches pass the whole serialized eventData (code, msg and obj), not
            // just obj, and send it whatever the code.
            SandyEvent invite = new SandyEvent(SandyEventEnum.doAwardInviteInfoEvent, eventData.Serialize(), null);
            sendAppEvent(invite);
        }
        else if (eventName == ProxyEvent.SDK_MOUSE_ACTIVE_INVITE_CODE)
        {
            SandyEvent invite = new SandyEvent(SandyEventEnum.doAwardInviteActiveEvent, eventData.Serialize(), null);
            sendAppEvent(invite);
        }
        else if (eventName == ProxyEvent.SDK_MOUSE_QUERY_ROLE_LIST)
        {
            SandyEvent invite = new SandyEvent(SandyEventEnum.doAwardInviteRoleEvent, eventData.Serialize(), null);
            sendAppEvent(invite);
        }
        else if (eventName == ProxyEvent.SDK_PICK_IMAGE)
        {
            // Only success goes on to OnSelectImagePath; a failed single pick is ignored without
            // any event.
            if (ProxyEvent.IsSuccess(code))
            {
                OnSelectImagePath(obj2.GetString("path"));
            }
        }
        else if (eventName == ProxyEvent.SDK_MULTI_PICK_IMAGE)
        {
            if (ProxyEvent.IsSuccess(code))
            {
                onProxyOpenMultiPicker(obj2.GetString("path"));
            }
            else
            {
                // "-1" lets listeners tell a failed pick apart from "0|", a pick where none of the
                // files could be read.
                SandyEvent loadMultiPickerEvent = new SandyEvent(SandyEventEnum.loadMultiPickerEvent, "-1", null);
                sendAppEvent(loadMultiPickerEvent);
            }
        }
        else if (eventName == ProxyEvent.SDK_REAL_NAME_REGISTER) // 实名认证
        {
            // Adult maps to 0 and underage to 1. Unauthorized and any unrecognised code keep the
            // default of 2.
            int value = 2;
            if (code == ProxyEvent.CODE_REALNAME_ADULT)
                value = 0;
            else if (code == ProxyEvent.CODE_REALNAME_NONAGE)
                value = 1;
            else if (code == ProxyEvent.CODE_REALNAME_UNAUTHOR)
                value = 2;

            SandyEvent e1 = new SandyEvent(SandyEventEnum.OnRealNameCompleteEvent, value, null);
            sendAppEvent(e1);
        }
        else if (eventName == ProxyEvent.SDK_VOICE_RECORD) // 讨论组语音
        {
            // Payload is code|localPath|times|errmsg. The error text comes from obj, not from
            // eventData's msg.
            string str = code + "|" + obj2.GetString("localPath") + "|" + obj2.GetString("times") + "|" + obj2.GetString("errmsg");
            SandyEvent e1 = new SandyEvent(SandyEventEnum.VoiceRecordCallbackEvent, str, null);
            sendAppEvent(e1);
        }
        else if (eventName == ProxyEvent.SDK_VOICE_UPLOAD) // 讨论组 语音上传
        {
            // Payload is code|downUrl|localPath|key|errmsg, sent for success and failure alike.
            string str = code + "|" + obj2.GetString("downUrl") + "|" + obj2.GetString("localPath") + "|" + obj2.GetString("key") + "|" + obj2.GetString("errmsg");
            SandyEvent e1 = new SandyEvent(SandyEventEnum.VoiceRecordUploadedEndEvent, str, null);
            sendAppEvent(e1);
        }
        else if (eventName == ProxyEvent.SDK_VOICE_PLAY) // 讨论组语音 播放
        {
            // Here msg is read from obj2, not from the outer eventData.
            string str = code + "|" + obj2.GetString("path") + "|" + obj2.GetString("msg");
            SandyEvent e1 = new SandyEvent(SandyEventEnum.VoidePlayCallbackEvent, str, null);
            sendAppEvent(e1);
        }
        else if (eventName == ProxyEvent.SDK_VOICE_TRANSLATE) // 讨论组语音 翻译
        {
            string str = code + "|" + obj2.GetString("result") + "|" + obj2.GetString("key");
            SandyEvent e1 = new SandyEvent(SandyEventEnum.VoideTanslateCallbackEvent, str, null);
            sendAppEvent(e1);
        }
        else if (eventName == ProxyEvent.SDK_SHARE || eventName == ProxyEvent.SDK_FB_SHARE_EVENT) // 分享
        {
            // Both share event names share this mapping: 1 for success, 2 for any other code.
            int value = ProxyEvent.IsSuccess(code) ? 1 : 2;
            SandyEvent e1 = new SandyEvent(SandyEventEnum.OnShareCompleteEvent, value, null);
            sendAppEvent(e1);
        }
        else if (eventName == ProxyEvent.SDK_LOGOUT)
        {
            // A successful logout goes on to OnLogout, which restarts the SDK state.
            if (ProxyEvent.IsSuccess(code))
            {
                OnLogout(msg2);
            }
            else
            {
                SandyDebug.Log("SDK Logout fail");
            }
        }
        else if (eventName == ProxyEvent.SDK_LOGIN)
        {
            // On success, obj is re-serialized so OnLoginSuccess can parse it, and then the login
            // is reported to Lua if Lua is ready.
            if (ProxyEvent.IsSuccess(code))
            {
                OnLoginSuccess(obj2.Serialize());
                if (LuaScriptMgr.Instance != null && GameMain.InitLuased)
                {
                    LuaScriptMgr.Instance.CallLuaFunction("GameTrackManager.ReportLoginEvent");
                }
            }
            else if (code == ProxyEvent.CODE_ERROR)
            {
                // For this one code_name the failure text is obj's error_message; for all others
                // it is eventData's msg.
                if (SandyVer.code_name == "APCG_ja_jp")
                {
                    string error_message = obj2.GetString("error_message");
                    OnLoginFailed(error_message);
                }
                else
                {
                    OnLoginFailed(msg2);
                }
            }
            else if (code == ProxyEvent.CODE_CANCEL)
            {
                // Cancelling sends no event, so the login screen stays as it is.
                SandyDebug.Log("SDK Login cancel");
            }
            else if (code == ProxyEvent.CODE_GOOGLE_ERROR)
            {
                //long_server_time account_expired
                string error_message = obj2.GetString("error_message");
                // This code sends the failure event directly, with the code as a third argument so
                // listeners can tell it apart from an ordinary login error. Other unmatched codes
                // do nothing.
                SandyEvent e1 = new SandyEvent(SandyEventEnum.OnLoginFailedEvent, error_message, code);
                sendAppEvent(e1);
            }
        }
        else if (eventName == ProxyEvent.SDK_LOGIN_NO_DATA)
        {
            // Codes other than success and CODE_ERROR are ignored.
            if (ProxyEvent.IsSuccess(code))
            {
                OnLoginSuccessWithoutToken();
            }
            else if (code == ProxyEvent.CODE_ERROR)
            {
                OnLoginFailed(msg2);
            }
        }
        else if (eventName == ProxyEvent.SDK_INIT)
        {
            if (ProxyEvent.IsSuccess(code))
            {
                // The version check and announcement run on every successful SDK_INIT message,
                // even though OnInitSucceed acts only on the first.
                SDKEventManager.CheckVersion();
                SDKEventManager.ShowAnnouncement();
                string omCode = obj2.GetString("omCode");
                OnInitSucceed(msg2, omCode);
            }
            else
            {
                // For this code_name, a failure also sends OnInitFailedFromSDK carrying obj's
                // error_message, on top of the normal OnInitFailed path.
                if (SandyVer.code_name == "APCG_ja_jp")
                {
                    string error_message = obj2.GetString("error_message");
                    OnInitFailed(error_message);

                    SandyEvent e1 = new SandyEvent(SandyEventEnum.OnInitFailedFromSDK, error_message, null);
                    sendAppEvent(e1);
                }
                else
                {
                    OnInitFailed(msg2);
                }
            }
        }
        else if (eventName == ProxyEvent.SDK_EXIT) // SDK退出
        {
            // Only a successful exit reaches OnSdkExit, which hands control to the native doExit.
            if (ProxyEvent.IsSuccess(code))
            {
                OnSdkExit();
            }
        }
        else if (eventName == ProxyEvent.SDK_PAY)
        {
            // The purchase is reported to Lua only when contentType and contentId are both
            // non-empty. The report includes payInfoJson from the most recent ProxyPay.
            if (ProxyEvent.IsSuccess(code))
            {
                OnPaySuccess(msg2);
                string contentType = obj2.GetString("contentType"); //itemtype的一个标识
                string contentId = obj2.GetString("contentId"); //pid平台商品id
                string time = obj2.GetString("time");
                if (contentType != string.Empty && contentId != string.Empty)
                {
                    if (LuaScriptMgr.Instance != null && GameMain.InitLuased)
                    {
                        LuaScriptMgr.Instance.CallLuaFunction2("GameTrackManager.ReportPayEvent", contentType + "^" + contentId + "^" + payInfoJson + "^" + time);
                    }
                }
            }
            else
            {
                OnPayFailed(msg2);
            }
        }
        else if (eventName == ProxyEvent.SDK_REPAIR_PAY)
        {
            // Rebuilds payInfoJson from the SDK's data, with count 1 and empty callbacks,
            // replacing what ProxyPay stored. Here cash is the money string, where ProxyPay stored
            // a float.
            if (ProxyEvent.IsSuccess(code))
            {
                string transactionId = obj2.GetString("transactionId");//transactionId
                string money = obj2.GetString("money");//肯定是有值的
                string uid = obj2.GetString("uid");
                string contentId = obj2.GetString("contentId");
                string contentType = obj2.GetString("contentType");
                string time = obj2.GetString("time");

                JsonObject _payInfo = new JsonObject();
                _payInfo["gameOrderNo"] = transactionId;
                _payInfo["cash"] = money;
                _payInfo["productId"] = contentId;
                _payInfo["count"] = 1;
                _payInfo["callBackInfo"] = string.Empty;
                _payInfo["callBackUrl"] = string.Empty;
                payInfoJson = _payInfo.Serialize();
                if (LuaScriptMgr.Instance != null && GameMain.InitLuased)
                {
                    LuaScriptMgr.Instance.CallLuaFunction2("GameTrackManager.ReportPayEvent", contentType + "^" + contentId + "^" + payInfoJson + "^" + time);
                }
            }
        }
        else if (eventName == ProxyEvent.SDK_REGISTER)
        {
            // A successful registration is only reported to Lua; no SandyEvent is sent.
            if (ProxyEvent.IsSuccess(code))
            {
                if (LuaScriptMgr.Instance != null && GameMain.InitLuased)
                {
                    LuaScriptMgr.Instance.CallLuaFunction("GameTrackManager.ReportRegisterEvent");
                }
            }
            else
            {
                SandyDebug.Log("SDK Register fail");
            }
        }
        else if (eventName == ProxyEvent.SDK_FOREIGN_GAME_AREA_INFO)
        {
            // Only the areaInfo sub-object is kept, serialized, through OnGetGameArea.
            if (ProxyEvent.IsSuccess(code))
            {
                string areaInfo = obj2.GetJsonObject("areaInfo").Serialize();
                OnGetGameArea(areaInfo);
            }
        }
        else if (eventName == ProxyEvent.SDK_FOREIGN_FB_LOGIN_CALLBACK)
        {
            // Reports the login to Lua and sends no SandyEvent.
            if (ProxyEvent.IsSuccess(code) && LuaScriptMgr.Instance != null && GameMain.InitLuased)
            {
                LuaScriptMgr.Instance.CallLuaFunction("GameTrackManager.ReportLoginEvent");
            }
        }
        else if (eventName == ProxyEvent.SDK_GAME_ASSISTANT_LOGIN)
        {
            // This branch and the following ones act only on success, sending at most one field
            // from obj as the event data.
            if (ProxyEvent.IsSuccess(code))
            {
                string serverID = obj2.GetString("serverID");
                SandyEvent e1 = new SandyEvent(SandyEventEnum.doGameAssistantLogin, serverID, null);
                sendAppEvent(e1);
            }
        }
        else if (eventName == ProxyEvent.SDK_TOURIST_TURN)
        {
            if (ProxyEvent.IsSuccess(code))
            {
                SandyEvent e1 = new SandyEvent(SandyEventEnum.doTouristsTurn, null, null);
                sendAppEvent(e1);
            }
        }
        else if (eventName == ProxyEvent.SDK_DO_NAVER_BIND)
        {
            if (ProxyEvent.IsSuccess(code))
            {
                SandyEvent e1 = new SandyEvent(SandyEventEnum.OnNaverBindSuccessEvent, null, null);
                sendAppEvent(e1);
            }
        }
        else if (eventName == ProxyEvent.SDK_DO_OPEN_CAFA_FORUM)
        {
            if (ProxyEvent.IsSuccess(code))
            {
                SandyEvent e1 = new SandyEvent(SandyEventEnum.OnOpenCafeForumEvent, null, null);
                sendAppEvent(e1);
            }
        }
        else if (eventName == ProxyEvent.SDK_DO_QUERY_NAVER_BIND_STATUS)
        {
            if (ProxyEvent.IsSuccess(code))
            {
                string bindState = obj2.GetString("bindState");
                SandyEvent e1 = new SandyEvent(SandyEventEnum.OnQueryNaverBindStatusEvent, bindState, null);
                sendAppEvent(e1);
            }
        }
        else if (eventName == ProxyEvent.SDK_DO_NAVER_SCREENSHOTS)
        {
            if (ProxyEvent.IsSuccess(code))
            {
                SandyEvent e1 = new SandyEvent(SandyEventEnum.OnNaverScreenshotsEvent, null, null);
                sendAppEvent(e1);
            }
        }
        else if (eventName == ProxyEvent.SDK_SEND_SERVER_INFO)
        {
            if (ProxyEvent.IsSuccess(code))
            {
                string serverId = obj2.GetString("serverId");
                SandyEvent e1 = new SandyEvent(SandyEventEnum.doSendServerInfo, serverId, null);
                sendAppEvent(e1);
            }
        }
        
        else if (eventName == ProxyEvent.SDK_DO_LEADLOGIN)
        {
            // Builds the same LoginSuccVO as OnLoginSuccess, but sets only serverId and not the
            // last-server fields. It then sends the normal login success event.
            if (ProxyEvent.IsSuccess(code))
            {
                //
                string appCode = obj2.GetString("appCode");
                string appKey = obj2.GetString("appKey");
                string channelCode = obj2.GetString("channelCode");
                string serverVersion = obj2.GetString("serverVersion");
                string adCode = obj2.GetString("adCode");
                //----------------------------------------------------------------------
                string userId = obj2.GetString("userId");
                string token = obj2.GetString("token");
                string channelUid = obj2.GetString("channelUid");
                string channelPPort = obj2.GetString("channelPPort");
                string uuid = obj2.GetString("uuid");
                string sdktoken = obj2.GetString("sdkToken");
                string sdkuid = obj2.GetString("sdkUid");
                LoginSuccVO vo = new LoginSuccVO(appCode, appKey, channelCode, serverVersion, adCode, userId, token,
                    channelUid, channelPPort, uuid, sdktoken, sdkuid);
                vo.serverId = obj2.GetString("serverId");

                //派发登录事件
                SandyEvent ccc = new SandyEvent(SandyEventEnum.OnLoginSuccessEvent, vo, null);
                sendAppEvent(ccc);
            }
            else
            {
                // On failure, eventData's msg becomes the failure event's data.
                SandyEvent e1 = new SandyEvent(SandyEventEnum.OnLoginFailedEvent, msg2, null);
                sendAppEvent(e1);
            }
        }
            //扫描二维码
        else if (eventName == "doPhotoScanQR")
        {
            // This name is matched as a literal string, not a ProxyEvent constant. The event
            // carries the whole serialized eventData.
            if (ProxyEvent.IsSuccess(code))
            {
                SandyEvent scanqrSandyEvent = new SandyEvent(SandyEventEnum.doPhotoScanQR_event, eventData.Serialize(),
                    null);
                sendAppEvent(scanqrSandyEvent);
            }
        }
        else if (eventName == "doVoiceRecordDownload")
        {
            // Both outcomes carry obj's localPath as the event data, so listeners can match the
            // result to its file.
            if (ProxyEvent.IsSuccess(code))
            {
                SandyEvent loadSnd = new SandyEvent(SandyEventEnum.VoiceRecordDownEndSucEvent, null, null);
                loadSnd.data = obj2.GetString("localPath");
                sendAppEvent(loadSnd);
            }
            else
            {
                SandyEvent loadSnd = new SandyEvent(SandyEventEnum.VoiceRecordDownEndFaultEvent, null, null);
                loadSnd.data = obj2.GetString("localPath");
                sendAppEvent(loadSnd);
            }
        }
        else
        {
            // Any other name goes to Lua as eventName^code^obj^msg, or is only logged if Lua is
            // not ready.
            SandyDebug.Log("!!! proxyToGame eventName : " + eventName + " not parse !!!");
            if (LuaScriptMgr.Instance != null && GameMain.InitLuased)
            {
                LuaScriptMgr.Instance.CallLuaFunction2("SandyCStoLua.proxyToGame", eventName + "^" + code + "^" + obj2.Serialize() + "^" + msg2);
            }
        }
    }

    //获取钥匙串
    public string GetValueByKeyChain(string strKey)
    {
        // Returns an empty string for every key; the save and delete methods that follow have
        // empty bodies.
        return string.Empty;
    }

    //保存钥匙串
    public void SaveValueByKeyChain(string strKey, string strValue)
    {
    }

    //从钥匙串删除
    public void DelValueByKeyChain(string strKey)
    {
    }



    public void ReportToBugly()
    {
        string reportHead = "ReportToBugly. " + GetChannelCode() + "_" + SandyCore.clientVersion.APPVERSION;
    }

    public void startRecRecord(string path)
    {
        // Passes the given path to the SDK along with the fixed library name "libunity.so".
        SDKEventManager.StartRecRecord(path, "libunity.so");
    }

    public void stopRecRecord()
    {
        SDKEventManager.StopRecRecord();
    }

    public string GetRecRecordState()
    {
        return SDKEventManager.GetRecRecordState();
    }

    public string GetRecLastVideoDuration()
    {
        return SDKEventManager.GetRecLastVideoDuration();
    }

    public string GetRecLastVideoFileSize()
    {
        return SDKEventManager.GetRecLastVideoFileSize();
    }

    /// <summary>
    /// handle names the upload whose progress, as a string, the SDK returns; CancelRecRecord takes
    /// the same kind of handle.
    /// </summary>
    public string GetRecUploadProgress(string handle)
    {
        return SDKEventManager.GetRecUploadProgress(handle);
    }

    public void UploadRecRecord(string uploadUrl, string nativePath)
    {
        SDKEventManager.UploadRecRecord(uploadUrl, nativePath);
    }

    public void CancelRecRecord(string handle)
    {
        SDKEventManager.CancelRecRecord(handle);
    }

    public void SetLanguage(string strLanguage)
    {
        SDKEventManager.SetLanguage(strLanguage);
    }

    public void ScanMediaToPhoto(string path)
    {
        SDKEventManager.ScanMediaToPhoto(path);
    }

    public void CleanPickerTempFiles()
    {
        SDKEventManager.CleanPickerTempFiles();
    }

    #region 统计代码

    /// <summary>
    /// These methods pass their arguments straight to SDKEventManager, which sends them on to the
    /// native SDK.
    /// </summary>
    public void ShowUserHome()
    {
        SDKEventManager.ShowUserHome();
    }

    /// <summary>
    /// 打开游戏数据站
    /// </summary>
    /// <param name="headURL">头像URL</param>
    /// <param name="sex">性别</param>
    /// <param name="openURL">打开链接</param>
    /// <param name="isCheckIdentity">是否验证游戏UID,0不验证，1验证</param>
    public void OpenDataStation(string headURL, string sex, string openURL, bool isCheckIdentity = true)
    {
        SDKEventManager.OpenDataStation(headURL, sex, openURL, isCheckIdentity);
    }

    public void ShowFloat(string type)
    {
        SDKEventManager.ShowFloat(type);
    }

    public void DoCheckObb()
    {
        SDKEventManager.DoCheckObb();
    }

    public void CheckVersion()
    {
        SDKEventManager.CheckVersion();
    }

    //KR  
    public void UpdateRoleRealNameAuth(string strAuthStatus)
    {
        SDKEventManager.UpdateRoleRealNameAuth(strAuthStatus);
    }

    public string HasSelfPermissions(string permissions)
    {
        return SDKEventManager.HasSelfPermissions(permissions);
    }

    public void doCheckPermissions(string permissions)
    {
        SDKEventManager.doCheckPermissions(permissions);
    }

    public void doOpenPermissionSetting()
    {
        SDKEventManager.doOpenPermissionSetting();
    }

    public void useRGX(int b)
    {
        SDKEventManager.useRGX(b);
    }

    public void doCloseDataStation()
    {
        // Unlike the other methods in this region, this makes no SDK call: it only sends the close
        // event through SandyCore.game.
        trace("doCloseDataStation2222");
        SandyCore.game.sendAppEvent(SandyEventEnum.doCloseDataStationEvent);
    }

    public void gameCollectReportData(string s, string url)
    {
        SDKEventManager.gameCollectReportData(s, url);
    }
    #endregion

    /// <summary>
    /// 二维码扫描
    /// </summary>
    /// <param name="imagePath"></param>
    public void photoScanQR(string imagePath)
    {
        SDKEventManager.photoScanQR(imagePath);
    }

    public void StartSmartService(string url, string color)
    {
        SDKEventManager.StartSmartService(url, color);
    }

    #region 国外SDK

    //----------SDK Get,Set
    public string SDK_Get(string strKey)
    {
        // A generic key-value bridge to the SDK; SDK_Set and SDK_Send are the write and event
        // counterparts.
        string strValue = SDKEventManager.SDK_Get(strKey);
        SandyDebug.Log("SDK_Get : " + strValue);
        return strValue;
    }

    public void SDK_Set(string strKey, string strValue)
    {
        SDKEventManager.SDK_Set(strKey, strValue);
    }

    public void SDK_Send(string strEventName, string strEventData = "")
    {
        SDKEventManager.SDK_Send(strEventName, strEventData);
    }

        /// <summary>
        /// Thin wrappers; results of invite queries come back as SDK messages to proxyToGame, not
        /// as return values.
        /// </summary>
        public void awardInviteActive(string inviteCode)
        {
            SDKEventManager.awardInviteActive(inviteCode);
        }

        public void awardInviteInfo()
        {
            SDKEventManager.awardInviteInfo();
        }

        public void awardTake(string taskId)
        {
            SDKEventManager.awardTake(taskId);
        }
        public void awardInfo()
        {
            SDKEventManager.awardInfo();
        }
        public void awardInviteRole()
        {
            SDKEventManager.awardInviteRole();
        }


    //---------- AppflyerTrack
    public void AppflyerTrackLoginEvent()
    {
        // This tracking group and those below forward each call unchanged to the matching
        // SDKEventManager method.
        SDKEventManager.AppflyerTrackLoginEvent();
    }

    //[自定义日志接口] af_complete_registration
    public void AppFlyerTrackRegisterEvent()
    {
        SDKEventManager.AppflyerTrackCompleteRegistration();
    }

    public void AppflyerTrackCreateRoleEvent()
    {
        SDKEventManager.AppflyerTrackCreateRoleEvent();
    }
    public void appflyerTrackLevelEvent(string strLevel)
    {
        SDKEventManager.AppflyerTrackLevelEvent(strLevel);
    }

    //[自定义日志接口] af_purchase
    public void AppflyerTrackPurchaseEvent(string money, string contentType, string contentId, string currency)
    {
        SDKEventManager.AppflyerTrackPurchaseEvent(money, contentType, contentId, currency);
    }
    public void appflyerTrackCustomEvent(string strEventName)
    {
        SDKEventManager.AppflyerTrackSelfDefine(strEventName);
    }

    //---------- PartyTrack
    public void PartyLogin(string loginId)
    {
        SDKEventManager.PartyLogin(loginId);
    }

    public void PartyRegister(string signInId)
    {
        SDKEventManager.PartyRegister(signInId);
    }

    //[自定义日志接口] partytrack_event_1
    public void PartyBuy(string itemName, string itemPrice, string currency)
    {
        SDKEventManager.PartyBuy(itemName, itemPrice, currency);
    }
    public void partyTrackLevelEvent(string levelEventId)
    {
        SDKEventManager.PartyLevel(levelEventId);
    }

    //---------- FBTrack
    public void FBTrackLevel(string level)
    {
        SDKEventManager.FBTrackLevel(level);
    }

    //[自定义日志接口] purchase
    public void FBTrackBuy2(string price, string currency)
    {
        // The method is named FBTrackBuy2 but calls SDKEventManager.FBTrackBuy, logging a marker
        // first.
        SandyDebug.Log("FBTrackBuy+++++");
        SDKEventManager.FBTrackBuy(price, currency);
    }

    //[自定义日志接口] completed_registration
    public void FBRegisterCompleted()
    {
        SDKEventManager.FBRegisterCompleted();
    }

    //---------- GAIDSet
    public void PartySetGooglePlayAdIdFunction(string adid, string flag)
    {
        SDKEventManager.PartySetGooglePlayAdIdFunction(adid, flag);
    }

    /*******角色数据统计开始*******/


    /// <summary>
    /// 游戏登陆 或 选择了服务器或切换了服务器  传入角色信息
    /// </summary>
    /// <param name="roleName"></param>
    /// <param name="roleId"></param>
    /// <param name="roleLevel"></param>
    /// <param name="serverId"></param>
    /// <param name="serverName"></param>
    /// <param name="balance"></param>
    /// <param name="vip"></param>
    /// <param name="unionName"></param>
    /// <param name="createTime"></param>
    /// <param name="upLvTime"></param>
    public void ProxyGameLogin(string roleName, string roleId, int roleLevel, string serverId, string serverName, int balance, int vip, string unionName, string createTime, string upLvTime, string unionId, string jobId)
    {
        trace("ProxyGameLogin:", roleName, roleId, roleLevel, serverId, serverName, balance, vip, unionName, createTime, upLvTime, unionId, jobId);

        // Each role field is set on the SDK one by one; the final EnterGame call sends the role
        // data, so it must come after every setter.
        SDKEventManager.SetRoleName(roleName);
        SDKEventManager.SetRoleId(roleId);
        SDKEventManager.SetRoleLevel(roleLevel.ToString());
        SDKEventManager.SetServerID(serverId);
        SDKEventManager.SetServerName(serverName);
        SDKEventManager.SetRoleBalance(balance.ToString());
        SDKEventManager.SetRoleVip(vip.ToString());

        SDKEventManager.SetRolePartyId(unionId);
        SDKEventManager.SetRoleParty(unionName);
        SDKEventManager.SetRoleProfession(jobId);

        SDKEventManager.SetRoleCreateTime(createTime);
        SDKEventManager.SetRoleLevelChangeTime(upLvTime);

        // Sends the enter-game report once every role field has been set.
        SDKEventManager.EnterGame();
    }

    /// <summary>
    /// 创建角色时    传入角色信息
    /// </summary>
    public void ProxyCreateRole(string roleName, string roleId, int roleLevel, string serverId, string serverName, int balance, int vip, string unionName, string createTime, string upLvTime)
    {
        // Takes fewer arguments than ProxyGameLogin and ProxyUpLv: no union id or job id is set.
        trace("ProxyCreateRole:", roleName, roleId, roleLevel, serverId, serverName, balance, vip, unionName, createTime, upLvTime);

        SDKEventManager.SetRoleName(roleName);
        SDKEventManager.SetRoleId(roleId);
        SDKEventManager.SetRoleLevel(roleLevel.ToString());
        SDKEventManager.SetServerID(serverId);
        SDKEventManager.SetServerName(serverName);
        SDKEventManager.SetRoleBalance(balance.ToString());
        SDKEventManager.SetRoleVip(vip.ToString());

        SDKEventManager.SetRoleParty(unionName);

        SDKEventManager.SetRoleCreateTime(createTime);
        SDKEventManager.SetRoleLevelChangeTime(upLvTime);

        // The role fields are set first, then CreateRole sends the creation report.
        SDKEventManager.CreateRole();
    }

    /// <summary>
    /// 角色升级时      传入角色信息
    /// </summary>
    public void ProxyUpLv(string roleName, string roleId, int roleLevel, string serverId, string serverName, int balance, int vip, string unionName, string createTime, string upLvTime, string unionId, string jobId)
    {
        // Sets the same twelve fields as ProxyGameLogin, then reports a level change instead of
        // entering the game.
        trace("ProxyUpLv:", roleName, roleId, roleLevel, serverId, serverName, balance, vip, unionName, createTime, upLvTime, unionId, jobId);

        SDKEventManager.SetRoleName(roleName);
        SDKEventManager.SetRoleId(roleId);
        SDKEventManager.SetRoleLevel(roleLevel.ToString());
        SDKEventManager.SetServerID(serverId);
        SDKEventManager.SetServerName(serverName);
        SDKEventManager.SetRoleBalance(balance.ToString());
        SDKEventManager.SetRoleVip(vip.ToString());

        SDKEventManager.SetRolePartyId(unionId);
        SDKEventManager.SetRoleParty(unionName);
        SDKEventManager.SetRoleProfession(jobId);

        SDKEventManager.SetRoleCreateTime(createTime);
        SDKEventManager.SetRoleLevelChangeTime(upLvTime);

        SDKEventManager.LevelChange();
    }

    /*******角色数据统计结束*******/


    //显示账号信息
    public void ShowAccountManager()
    {
        // The account, forum and bind wrappers forward unchanged; bind and forum results arrive
        // through proxyToGame.
        SDKEventManager.ShowAccountManager();
    }

    //Naver 绑定
    public void NaverBind()
    {
        SDKEventManager.NaverBind();
    }

    //查询绑定状态
    public void QueryNaverBindStatus()
    {
        SDKEventManager.QueryNaverBindStatus();
    }

    //打开Cafe论坛
    public void OpenCafeForum()
    {
        SDKEventManager.OpenCafeForum();
    }

    public void ServerLogin(string strServerId)
    {
        SDKEventManager.ServerLogin(strServerId);
    }

    public void NaverPostArticle(string strImagePath)
    {
        SDKEventManager.NaverPostArticle(strImagePath);
    }

    /// <summary>
    /// 重写下载
    /// </summary>
    /// <param name="path"></param>
    /// <param name="downloadUrl"></param>
    /// <param name="encrypt"></param>
    public void DoVoiceDownload(string path, string downloadUrl, bool encrypt)
    {
        // The result arrives as a "doVoiceRecordDownload" message, whose branch in proxyToGame
        // passes on the local path.
        SDKEventManager.DoVoiceDownload(path, downloadUrl, encrypt);
    }

    public void setLocalStorage(string key, string value)
    {
        trace("setLocalStorage key : ", key, ", value : ", value);
        // In the editor, PlayerPrefs stands in for native storage. On a device jo is called with
        // no null check.
        if(ToolUtils.isEditor()){
            PlayerPrefs.SetString(key, value);
            return;
        }
        jo.Call("setLocalStorage", key, value);
    }

    public string getLocalStorage(string key)
    {
        trace("getLocalStorage key : ", key);
        // In the editor, values come from PlayerPrefs; on a device a null jo gives an empty
        // string.
        if(ToolUtils.isEditor()){
            return PlayerPrefs.GetString(key);
        }
        return null == jo ? string.Empty : jo.Call<string>("getLocalStorage", key);
    }

    /// <summary>
    /// Does nothing when jo is null. Native code confirms the copy through nativeCodeToGame.
    /// </summary>
    public void copyToClip(string strText)
    {
        if (null == jo)
            return;
        jo.Call("copyToClip", strText);
    }

    /// <summary>
    /// Sdk native code to game
    /// </summary>
    /// <param name="strContent"></param>
    public void nativeCodeToGame(string strContent)
    {
        trace("nativeCodeToGame strContent : ", strContent);
        // Content is '@'-separated and only the first part, the native method name, is checked. A
        // string with no '@' gives that whole string as the name.
        string[] vars = strContent.Split('@');
        string nativeMethod = vars[0];

        // Only "copyToClip" is recognised, and it sends "copyToClipSucces". Any other method name
        // is only traced.
        if (nativeMethod == "copyToClip")
        {
            SandyEvent e1 = new SandyEvent("copyToClipSucces", null, null);
            sendAppEvent(e1);
        }
    }

    #endregion

}
