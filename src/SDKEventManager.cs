/*
 * Turns game-side requests into text messages for a native SDK layer. Each sending method fills
 * one shared static JsonObject with an "eventName" string and an "eventData" payload, serializes
 * it and passes the text to ElviLix.SDKProxyManager.Send. The payload is either string.Empty for
 * events without arguments, or the m_dict of a fresh JsonObject that holds the call's arguments
 * under fixed keys, with bools turned into 1 or 0. A second group of methods skips the envelope
 * and reads or writes single named values through SDKProxyManager.Get and Set. SDK_Send at the end
 * builds a payload from a caret-and-asterisk delimited string for events that have no method of
 * their own. Every member is static, and jsonObj is the only state kept here.
 */
using UnityEngine;
using System.Collections.Generic;

/// <summary>
/// SDK推送事件
/// </summary>
public class SDKEventManager {
	/// <summary>
	/// Shared envelope reused by every sending method. It keeps whatever was written to it last, so
	/// each sender overwrites both "eventName" and "eventData" before serializing. A sender that
	/// set only one key would send the other key's value from the previous call. The Get*, Set*,
	/// useRGX, SDK_Get and SDK_Set methods never touch it.
	/// </summary>
	private static JsonObject jsonObj = new JsonObject();

	/// <summary>
	/// 关闭闪屏
	/// </summary>
	public static void CloseSplash(){
        jsonObj["eventName"] = "doCloseSplash";
        // Events without arguments store string.Empty in eventData rather than an empty map, so
        // the receiver finds a string there. Login, Exit, Logout and the other argument-free
        // senders follow the same pattern.
        jsonObj["eventData"] = string.Empty;
        ElviLix.SDKProxyManager.Send(jsonObj.Serialize());
    }


    /**
	 * 推送 application Init 是否使用审核状态
	 * 参数:is_in_review_state 是否是审核状态
	 */
    public static void Init(string is_in_review_state,string is_use_https,string is_use_review_url,string sdk_type,string isMainLand,string twitter_redirect_url,
		string is_pre_status, string fb_permissions, string customer_email) {
		// Every argument is a string and is copied as given, so flag-like values such as
		// is_use_https must already be in the text form the receiver reads. Nothing here checks
		// for null or empty values.
		JsonObject eventData = new JsonObject ();
        eventData ["is_use_https"] = is_use_https;
        // The review-state arguments go out under key names that differ from the parameter names:
        // is_in_review_state becomes "is_in_sh_state" and is_use_review_url becomes
        // "is_use_sh_url".
        eventData ["is_in_sh_state"] = is_in_review_state;
        eventData ["is_use_sh_url"] = is_use_review_url;
        eventData ["sdk_type"] = sdk_type;
        // sdk_type is written twice, under "sdk_type" and "gf_sdk_type", so both keys always carry
        // the same value.
        eventData ["gf_sdk_type"] = sdk_type;
        eventData ["isMainLand"] = isMainLand;
		eventData ["twitter_redirect_url"] = twitter_redirect_url;
		eventData ["is_preStatus"] = is_pre_status;
		eventData ["FBPermissions"] = fb_permissions;
		eventData ["customer_email"] = customer_email;
        jsonObj ["eventName"] = "doInit";
		// Only the inner dictionary (m_dict) is stored, not the JsonObject wrapper, so the
		// envelope holds the map itself as its eventData value.
		jsonObj["eventData"] = eventData.m_dict;

        ElviLix.SDKProxyManager.Send (jsonObj.Serialize());
    }

    /**
	 * 推送 login 登陆
	 */
    public static void  Login() {
        jsonObj["eventName"] = "doLogin";
        jsonObj["eventData"] = string.Empty;

        ElviLix.SDKProxyManager.Send(jsonObj.Serialize());
    }

    /**
	 * 推送 分享事件
	 */
    public static void Share(string title,string msg,string url,string imgUrl,string imgUrlType,string shareType) {
        // No rule ties shareType to the other fields here. All six strings are sent as given,
        // empty ones included.
        JsonObject eventData = new JsonObject();
        eventData["title"] = title;
        eventData["msg"] = msg;
        eventData["url"] = url;
        eventData["imgUrl"] = imgUrl;
        eventData["imgUrlType"] = imgUrlType;
        eventData["shareType"] = shareType;
        jsonObj["eventName"] = "doShare";
        jsonObj["eventData"] = eventData.m_dict;

        ElviLix.SDKProxyManager.Send(jsonObj.Serialize());
    }

    /**
	 * 推送 支付事件
	 */
    public static void Recharge(string cash, string callbackInfo, string callbackUrl, string count, string orderNo, string productId, string shopImageName, string roleId, string roleName, string roleLevel, string serverId, string serverName)
    {
        // Payment request. Its twelve string fields are copied straight into the payload. Amounts
        // such as cash and count stay strings, so nothing is parsed or range-checked before
        // sending.
        JsonObject eventData = new JsonObject();
        eventData["cash"] = cash;
        eventData["callbackInfo"] = callbackInfo;
        eventData["callbackUrl"] = callbackUrl;
        eventData["count"] = count;
        eventData["orderNo"] = orderNo;
        eventData["productId"] = productId;
        // productId is also written under the key "prodcutId". Both keys carry the same value, and
        // dropping either one changes what the receiver gets.
        eventData["prodcutId"] = productId;
        eventData["shopImageName"] = shopImageName;
        eventData["roleId"] = roleId;
        eventData["roleName"] = roleName;
        eventData["roleLevel"] = roleLevel;
        eventData["serverId"] = serverId;
        eventData["serverName"] = serverName;
        // The event name is "doPay", not one derived from the method name Recharge.
        jsonObj["eventName"] = "doPay";
        jsonObj["eventData"] = eventData.m_dict;

        ElviLix.SDKProxyManager.Send(jsonObj.Serialize());
    }

    /**
	 * 推送 EnterGame 事件（进入游戏）
	 */
    public static void EnterGame()
    {
        // EnterGame, CreateRole and LevelChange all send the event name "updateRoleInfo". Only the
        // "Name" field inside eventData tells them apart.
        JsonObject eventData = new JsonObject();
        eventData["Name"] = "EnterGame";
        jsonObj["eventName"] = "updateRoleInfo";
        jsonObj["eventData"] = eventData.m_dict;

        ElviLix.SDKProxyManager.Send(jsonObj.Serialize());
    }

    /**
	 * 推送 CreateRole 事件（创建角色）
	 */
    public static void CreateRole()
    {
        JsonObject eventData = new JsonObject();
        eventData["Name"] = "CreateRole";
        jsonObj["eventName"] = "updateRoleInfo";
        jsonObj["eventData"] = eventData.m_dict;

        ElviLix.SDKProxyManager.Send(jsonObj.Serialize());
    }

    /**
	 * 推送 LevelChange 事件（角色等级变化）
	 */
    public static void LevelChange()
    {
        JsonObject eventData = new JsonObject();
        // The level event is tagged "statistic_level_event" rather than "LevelChange", and the
        // payload carries no level number. SetRoleLevel is the method here that stores one.
        eventData["Name"] = "statistic_level_event";
        jsonObj["eventName"] = "updateRoleInfo";
        jsonObj["eventData"] = eventData.m_dict;

        ElviLix.SDKProxyManager.Send(jsonObj.Serialize());
    }

    /**
	 * 推送 ShowAntiAddictionQuery事件（防沉迷回调）
	 */
    public static void ShowAntiAddictionQuery(string isForce)
    {
        // isForce is a string and is sent unchanged. It gets no bool-to-1/0 conversion like the
        // one in DoVoiceRecordStart.
        JsonObject eventData = new JsonObject();
        eventData["isForce"] = isForce;
        jsonObj["eventName"] = "doShowAntiAddictionQuery";
        jsonObj["eventData"] = eventData.m_dict;

        ElviLix.SDKProxyManager.Send(jsonObj.Serialize());
    }

    /**
	 * 推送 ShowRealNameRegister事件（实名认证回调）
	 */
    public static void ShowRealNameRegister(string isForce)
    {
        // Same payload shape as ShowAntiAddictionQuery. Only the event name differs.
        JsonObject eventData = new JsonObject();
        eventData["isForce"] = isForce;
        jsonObj["eventName"] = "doShowRealNameRegister";
        jsonObj["eventData"] = eventData.m_dict;

        ElviLix.SDKProxyManager.Send(jsonObj.Serialize());
    }
	
	public static void Exit()
	{
		// Exit and Logout carry no payload; eventData is string.Empty.
		jsonObj["eventName"] = "doExit";
		jsonObj["eventData"] = string.Empty;
		ElviLix.SDKProxyManager.Send (jsonObj.Serialize ());
	}

	public static void Logout()
	{
		jsonObj["eventName"] = "doLogout";
		jsonObj["eventData"] = string.Empty;
		ElviLix.SDKProxyManager.Send (jsonObj.Serialize ());
    }

	//语音翻译
	public static void DoVoiceTranslate(string key)
	{
		// The only field is the caller's key string, sent under "key".
		JsonObject eventData = new JsonObject ();
		eventData ["key"] = key;
		jsonObj["eventName"] = "doVoiceTranslate";
		jsonObj["eventData"] = eventData.m_dict;
		ElviLix.SDKProxyManager.Send (jsonObj.Serialize ());
	}

	/// <summary>
	/// 开始录音
	/// </summary>
	/// <param name="path">录音存储路径：Application.persistentDataPath</param>
	/// <param name="enabledEnc">是否启用加密模式</param>
	public static void DoVoiceRecordStart(string path, bool enabledEnc){
        // The bool is stored as 1 or 0 rather than true or false. For example, enabledEnc true
        // gives "encrypt":1. DoVoiceDownload uses the same key and the same 1/0 encoding.
        JsonObject jsonObject = new JsonObject();
        jsonObject["path"] = path;
        jsonObject["encrypt"] = enabledEnc ? 1 : 0;

        jsonObj["eventName"] = "doVoiceRecordStart";
        jsonObj["eventData"] = jsonObject.m_dict;
        ElviLix.SDKProxyManager.Send(jsonObj.Serialize());
    }

	/// <summary>
	/// 结束录音
	/// </summary>
	public static void DoVoiceRecordStop(){
		jsonObj["eventName"] = "doVoiceRecordStop";
		jsonObj["eventData"] = string.Empty;
		ElviLix.SDKProxyManager.Send (jsonObj.Serialize ());
    }

	/// <summary>
	/// 上传录音
	/// </summary>
	/// <param name="uploadUrl">上传URL</param>
	/// <param name="serverPath">服务器存储路径</param>
	public static void DoVoiceUpload(string uploadUrl, string serverPath){
		// serverPath goes out under "serviceSavePath", not under a key named after the parameter.
		JsonObject jsonObject = new JsonObject();
		jsonObject["uploadUrl"] = uploadUrl;
		jsonObject["serviceSavePath"] = serverPath;
		
		jsonObj["eventName"] = "doVoiceUpload";
		jsonObj["eventData"] = jsonObject.m_dict;
		ElviLix.SDKProxyManager.Send (jsonObj.Serialize ());
	}

	/// <summary>
	/// 下载录音
	/// </summary>
	/// <param name="path">录音文件存储路径</param>
	/// <param name="downloadUrl">下载URL</param>
	/// <param name="encrypt">文件是否已加密</param>
	public static void DoVoiceDownload(string path, string downloadUrl, bool encrypt = false){
		// encrypt defaults to false, so a call with two arguments sends "encrypt":0.
		JsonObject jsonObject = new JsonObject();
		jsonObject["path"] = path;
		jsonObject["downloadUrl"] = downloadUrl;
		jsonObject["encrypt"] = encrypt ? 1 : 0;
		
		jsonObj["eventName"] = "doVoiceDownload";
		jsonObj["eventData"] = jsonObject.m_dict;
		ElviLix.SDKProxyManager.Send (jsonObj.Serialize ());
	}

	/// <summary>
	/// 播放录音
	/// </summary>
	/// <param name="path">录音文件存放路径</param>
	public static void DoVoicePlay(string path){
        JsonObject jsonObject = new JsonObject();
        // Only the file path is sent. Playback is addressed by path, not by any handle or id
        // returned earlier.
        jsonObject["path"] = path;

        jsonObj["eventName"] = "doVoicePlay";
        jsonObj["eventData"] = jsonObject.m_dict;
        ElviLix.SDKProxyManager.Send(jsonObj.Serialize());
    }

	/// <summary>
	/// 停止播放录音
	/// </summary>
	public static void DoVoicePlayStop(){
        // No payload. This does not name which recording to stop.
        jsonObj["eventName"] = "doVoicePlayStop";
        jsonObj["eventData"] = string.Empty;
        ElviLix.SDKProxyManager.Send(jsonObj.Serialize());
    }

    /// <summary>
    /// 推送图库获取图片
    /// </summary>
    /// <param name="quality">图片压缩比例 100 - 0</param>
    /// <param name="value">这个值该平台无用，按需求传值</param>
    public static void PickPhoto(string quality, string value)
    {
        // quality is passed as a string. The documented 100-0 range is not checked here, so text
        // such as "150" or "abc" reaches the receiver unchanged.
        JsonObject eventData = new JsonObject();
        eventData["quality"] = quality;
        eventData["value"] = value;

        jsonObj["eventName"] = "doPickPhoto";
        jsonObj["eventData"] = eventData.m_dict;

        ElviLix.SDKProxyManager.Send(jsonObj.Serialize());
    }

    /// <summary>
    /// 推送图库获取图片(带裁剪)
    /// </summary>
    /// <param name="quality">图片压缩比例 100 - 0</param>
    /// <param name="value">这个值该平台无用，按需求传值</param>
    public static void PickPhotoWithCrop(string quality, string value)
    {
        // Same payload as PickPhoto. Only the event name "doPickPhotoWithCrop" differs, so the
        // crop choice is carried by the name alone.
        JsonObject eventData = new JsonObject();
        eventData["quality"] = quality;
        eventData["value"] = value;

        jsonObj["eventName"] = "doPickPhotoWithCrop";
        jsonObj["eventData"] = eventData.m_dict;

        ElviLix.SDKProxyManager.Send(jsonObj.Serialize());
    }

    /// <summary>
    /// 推送图库获取图片(多张）
    /// </summary>
    /// <param name="maxCount">最大选择张数限制</param>
    /// <param name="quality">图片压缩比例 100 - 0</param>
    /// <param name="value">这个值该平台无用，按需求传值</param>
    public static void MultiPickerPhoto(string maxCount, string quality, string value)
    {
        // maxCount is a string with no check. "0" or a negative value is forwarded as is.
        JsonObject eventData = new JsonObject();
        eventData["maxCount"] = maxCount;
        eventData["quality"] = quality;
        eventData["value"] = value;

        jsonObj["eventName"] = "doMultiPickerPhoto";
        jsonObj["eventData"] = eventData.m_dict;

        ElviLix.SDKProxyManager.Send(jsonObj.Serialize());
    }

    //文件路径：/Android/data/packageName/files/xapk_temp
    //删除文件夹下所有临时文件
    public static void CleanPickerTempFiles()
    {
        // The payload names no folder. The directory in the comment above is not sent from here.
        jsonObj["eventName"] = "doCleanPickerTempFiles";
        jsonObj["eventData"] = string.Empty;
        ElviLix.SDKProxyManager.Send(jsonObj.Serialize());
    }

    /// <summary>
    /// 打开账户管理界面
    /// </summary>
    public static void ShowUserHome()
    {
        // ShowAccountManager also routes here, so both methods emit "doShowUserHome".
        jsonObj["eventName"] = "doShowUserHome";
        jsonObj["eventData"] = string.Empty;

        ElviLix.SDKProxyManager.Send(jsonObj.Serialize());
    }

	/// <summary>
	/// 显示悬浮窗
	/// </summary>
	/// <param name="type">悬浮窗类型：0 - 无任何特殊功能 1 - 公告 2 - 客服</param>
	public static void ShowFloat(string type)
	{
		// type is a string such as "2". The 0/1/2 meanings in the comment are not enforced, and
		// any other text is forwarded.
		JsonObject eventData = new JsonObject();
		eventData["type"] = type;

		jsonObj["eventName"] = "doShowFloat";
		jsonObj["eventData"] = eventData.m_dict;

		ElviLix.SDKProxyManager.Send(jsonObj.Serialize());
	}

    /// <summary>
    /// 检查OBB资源
    /// </summary>
    public static void DoCheckObb(){
        jsonObj["eventName"] = "doCheckObb";
        // Argument-free request; eventData is string.Empty.
        jsonObj["eventData"] = string.Empty;

        ElviLix.SDKProxyManager.Send(jsonObj.Serialize());
    }

    /// <summary>
    /// 检查游戏版本号
    /// </summary>
    public static void CheckVersion() {
        jsonObj["eventName"] = "doCheckVersion";
        jsonObj["eventData"] = string.Empty;
        ElviLix.SDKProxyManager.Send(jsonObj.Serialize());
    }

	/// <summary>
	/// 显示公告
	/// </summary>
	public static void ShowAnnouncement()
	{
		jsonObj["eventName"] = "doShowAnnouncement";
		jsonObj["eventData"] = string.Empty;
		
		ElviLix.SDKProxyManager.Send(jsonObj.Serialize());
	}


	//SD卡异常
	public static void ErrorStorage()
	{
		jsonObj["eventName"] = "doErrorStorage";
		jsonObj["eventData"] = string.Empty;
		
		ElviLix.SDKProxyManager.Send(jsonObj.Serialize());
	}

	/// <summary>
	/// 推送排行榜积分
	/// </summary>
	/// <param name="userScore">玩家的对应积分.</param>
	/// <param name="topId">排行榜对应ID.</param>
	public static void UpdataScore(string userScore, string topId)
	{
		// userScore and topId are sent as strings with no numeric check. The event name is spelled
		// "doUpdataScore".
		JsonObject eventData = new JsonObject();
		eventData["userScore"] = userScore;
		eventData["topId"] = topId;
		jsonObj["eventName"] = "doUpdataScore";
		jsonObj["eventData"] = eventData.m_dict;

		ElviLix.SDKProxyManager.Send(jsonObj.Serialize());
	}

	//twitter分享图片
	public static void TwitterShare(string title, string url, string sharePath)
	{
		JsonObject eventData = new JsonObject();
		eventData["title"] = title;
		eventData["url"] = url;
		eventData["sharePath"] = sharePath;
		
		// Like several other events here (faceBookShare, startRecRecord, saveGameInfo,
		// checkDomain, setLanguage, collectGame*), this event name has no "do" prefix. Names are
		// sent as the literal strings written in each method.
		jsonObj["eventName"] = "twitterShare";
		jsonObj["eventData"] = eventData.m_dict;
		
		ElviLix.SDKProxyManager.Send(jsonObj.Serialize());
	}

	//facebook分享图片
	public static void FaceBookShare(string contentUrl, string localImagePath)
	{
		JsonObject eventData = new JsonObject();
		// "text" and "imgUrl" are always sent as empty strings. Only contentUrl and the local
		// image path come from the caller.
		eventData["text"] = "";
        eventData["imgUrl"] = "";
		eventData["contentUrl"] = contentUrl;
		eventData["imagePath"] = localImagePath;
		
		jsonObj["eventName"] = "faceBookShare";
		jsonObj["eventData"] = eventData.m_dict;
		
		ElviLix.SDKProxyManager.Send(jsonObj.Serialize());
	}

	//启动rec
	public static void StartRecRecord(string path, string env)
	{
		// path and env are both passed through unchanged.
		JsonObject eventData = new JsonObject();
		eventData["path"] = path;
		eventData["env"] = env;
		
		jsonObj["eventName"] = "startRecRecord";
		jsonObj["eventData"] = eventData.m_dict;
		
		ElviLix.SDKProxyManager.Send(jsonObj.Serialize());
	}
	//停止rec
	public static void StopRecRecord()
	{
		// No payload is sent, so stopping refers to whatever recording the receiver has running.
		jsonObj["eventName"] = "stopRecRecord";
		jsonObj["eventData"] = string.Empty;
		
		ElviLix.SDKProxyManager.Send(jsonObj.Serialize());
	}
	//上传rec视频
	public static void UploadRecRecord(string uploadUrl, string nativePath)
	{
		// nativePath is the local file to upload. No handle is returned from this call; the method
		// is void.
		JsonObject eventData = new JsonObject();
		eventData["uploadUrl"] = uploadUrl;
		eventData["nativePath"] = nativePath;
		
		jsonObj["eventName"] = "doUploadRecRecord";
		jsonObj["eventData"] = eventData.m_dict;
		
		ElviLix.SDKProxyManager.Send(jsonObj.Serialize());
	}
	//取消rec上传或下载
	public static void CancelRecRecord(string handle)
	{
		// handle selects the transfer to cancel. GetRecUploadProgress also takes a handle string.
		JsonObject eventData = new JsonObject();
		eventData["handle"] = handle;
		
		jsonObj["eventName"] = "doCancelRecRecord";
		jsonObj["eventData"] = eventData.m_dict;
		
		ElviLix.SDKProxyManager.Send(jsonObj.Serialize());
	}

    //保存游戏数据
	public static void SaveGameInfo(string info)
	{
		// info is an opaque string. Any structure inside it is neither built nor checked here.
		JsonObject eventData = new JsonObject();
		eventData["info"] = info;
		
		jsonObj["eventName"] = "saveGameInfo";
		jsonObj["eventData"] = eventData.m_dict;
		
		ElviLix.SDKProxyManager.Send(jsonObj.Serialize());
	}

	// 通知sdk当前游戏实名认证状态
	public static void CertificationState(string age)
	{
		// age is sent as a string under "age". Nothing here works it out or checks its range.
		JsonObject eventData = new JsonObject ();
		eventData ["age"] = age;

		jsonObj["eventName"] = "doCertificationState";
		jsonObj["eventData"] = eventData.m_dict;
		
		ElviLix.SDKProxyManager.Send (jsonObj.Serialize ());
	}
	// 设置防沉迷回调URL
	public static void CheckDomain(string info)
	{
		// info is forwarded under "info" with event name "checkDomain".
		JsonObject eventData = new JsonObject();
		eventData ["info"] = info;

		jsonObj["eventName"] = "checkDomain";
		jsonObj["eventData"] = eventData.m_dict;

		ElviLix.SDKProxyManager.Send (jsonObj.Serialize ());
	}

	// 设置当前游戏的实名认证状态
	public static void UpdateRoleRealNameAuth(string strAuthStatus)
	{
		// This sends the status as an event under "authState". SetRoleRealNameAuth further down
		// instead stores a value with Set under "RoleRealNameAuth"; the two paths use different
		// keys and channels.
		JsonObject eventData = new JsonObject();
		
		eventData["authState"] = strAuthStatus;
		
		jsonObj["eventName"] = "setRoleRealNameAuth";
		jsonObj["eventData"] = eventData.m_dict;
		
		ElviLix.SDKProxyManager.Send(jsonObj.Serialize());
	}

	//推送GameCollec日志
	public static void gameCollectReportData(string strAuthStatus, string url)
	{
		// The first argument goes out under "gameCollecData" and url goes out under "reportUrl".
		JsonObject eventData = new JsonObject();
		eventData["gameCollecData"] = strAuthStatus;
		eventData["reportUrl"] = url;
		jsonObj["eventName"] = "doGameCollectReportData";
		jsonObj["eventData"] = eventData.m_dict;

		ElviLix.SDKProxyManager.Send(jsonObj.Serialize());
	}

    //设置Token
    public static void CheckToken(string strTokenJson)
    {
        // strTokenJson is stored as one string value and is not parsed. Any JSON it contains stays
        // text inside the payload, not a nested object.
        JsonObject eventData = new JsonObject();
        eventData["tokenJson"] = strTokenJson;

        jsonObj["eventName"] = "doCheckToken";
        jsonObj["eventData"] = eventData.m_dict;
        ElviLix.SDKProxyManager.Send(jsonObj.Serialize());
    }

    // 设置语言
	public static void SetLanguage(string language)
	{
		// Only the exact lowercase "en" is remapped. For example, "en" becomes "us", while "EN",
		// "en-US" or "zh" pass through unchanged.
		if (language == "en") {
			language = "us";
		}
		// The log line comes after the remap, so it shows the value that is actually sent.
		SandyDebug.Log ("SetLanguage : "+language);
		JsonObject eventData = new JsonObject();
		eventData["language"] = language;

		jsonObj["eventName"] = "setLanguage";
		jsonObj["eventData"] = eventData.m_dict;

		ElviLix.SDKProxyManager.Send (jsonObj.Serialize());
	}

    /// <summary>
    /// 保存截图到相册
    /// </summary>
    public static void ScanMediaToPhoto(string path)
    {
        // Only the file path is sent; the image itself is not read here.
        JsonObject jsonObject = new JsonObject();
        jsonObject["path"] = path;

        jsonObj["eventName"] = "doScanMediaToPhoto";
        jsonObj["eventData"] = jsonObject.m_dict;
        ElviLix.SDKProxyManager.Send(jsonObj.Serialize());
    }

	public static void GMSStatisticsRegister(string userId, string time, string loginPlatform){
		// time is a string formatted by the caller. No clock is read here.
		JsonObject eventData = new JsonObject();
		eventData["userId"] = userId;
		eventData["time"] = time;
		eventData["loginPlatform"] = loginPlatform;
		jsonObj["eventName"] = "doGMSStatisticsRegister";
		jsonObj["eventData"] = eventData.m_dict;
		
		ElviLix.SDKProxyManager.Send(jsonObj.Serialize());
	}

	public static void GMSStatisticsTransaction(string userId, string time, string loginPlatform, string transactionId, string type, string cash, string currency, string desc){
		// cash and currency travel as separate strings, for example "6.00" and a currency code. No
		// conversion or rounding is done.
		JsonObject eventData = new JsonObject();
		eventData["userId"] = userId;
		eventData["time"] = time;
		eventData["loginPlatform"] = loginPlatform;
		eventData["transactionId"] = transactionId;
		eventData["type"] = type;
		eventData["cash"] = cash;
		eventData["currency"] = currency;
		eventData["desc"] = desc;
		jsonObj["eventName"] = "doGMSStatisticsTransaction";
		jsonObj["eventData"] = eventData.m_dict;
		
		ElviLix.SDKProxyManager.Send(jsonObj.Serialize());
	}

	public static void AppflyerTrackPurchaseEvent(string money,string contentType,string contentId, string currency){
		// Of the AppflyerTrack* methods, only the purchase, level, update and self-defined ones
		// carry data. Registration, create-role and login send string.Empty.
		JsonObject eventData = new JsonObject();
		eventData["money"] = money;
		eventData["contentType"] = contentType;
		eventData["contentId"] = contentId;
		eventData["currency"] = currency;
		jsonObj["eventName"] = "doAppflyerTrackPurchaseEvent";
		jsonObj["eventData"] = eventData.m_dict;
		
		ElviLix.SDKProxyManager.Send(jsonObj.Serialize());
	}

	public static void AppflyerTrackCompleteRegistration(){
		// No payload; the event name alone records the registration.
		jsonObj["eventName"] = "doAppflyerTrackCompleteRegistration";
		jsonObj["eventData"] = string.Empty;
		
		ElviLix.SDKProxyManager.Send(jsonObj.Serialize());
	}

	public static void AppflyerTrackCreateRoleEvent(){
		jsonObj["eventName"] = "doAppflyerTrackCreateRoleEvent";
		jsonObj["eventData"] = string.Empty;
		
		ElviLix.SDKProxyManager.Send(jsonObj.Serialize());
	}

	public static void AppflyerTrackLevelEvent(string level){
		// level is a string, so it can be any text; nothing ties it to SetRoleLevel.
		JsonObject eventData = new JsonObject();
		eventData["level"] = level;
		jsonObj["eventName"] = "doAppflyerTrackLevelEvent";
		jsonObj["eventData"] = eventData.m_dict;
		
		ElviLix.SDKProxyManager.Send(jsonObj.Serialize());
	}

	public static void AppflyerTrackLoginEvent(){
		jsonObj["eventName"] = "doAppflyerTrackLoginEvent";
		jsonObj["eventData"] = string.Empty;
		
		ElviLix.SDKProxyManager.Send(jsonObj.Serialize());
	}

	public static void AppflyerTrackUpdateEvent(string contentId){
		JsonObject eventData = new JsonObject();
		eventData["contentId"] = contentId;
		jsonObj["eventName"] = "doAppflyerTrackUpdateEvent";
		jsonObj["eventData"] = eventData.m_dict;
		
		ElviLix.SDKProxyManager.Send(jsonObj.Serialize());
	}

	public static void AppflyerTrackSelfDefine(string eventName){
		// The caller's eventName is sent as "selfEventName" inside the payload. The envelope's own
		// "eventName" stays "doAppflyerTrackSelfDefine".
		JsonObject eventData = new JsonObject();
		eventData["selfEventName"] = eventName;
		jsonObj["eventName"] = "doAppflyerTrackSelfDefine";
		jsonObj["eventData"] = eventData.m_dict;
		
		ElviLix.SDKProxyManager.Send(jsonObj.Serialize());
	}

	// 支付流程 1
	// For SDKType: party
	public static void PartyBuy(string itemName, string itemPrice, string currency) {
		// itemPrice and currency are strings sent as given, with no numeric validation.
		JsonObject eventData = new JsonObject ();
		eventData ["itemName"] = itemName;
		eventData ["itemPrice"] = itemPrice;
		eventData ["currency"] = currency;
		jsonObj["eventName"] = "doPartyBuy";
		jsonObj["eventData"] = eventData.m_dict;

		ElviLix.SDKProxyManager.Send(jsonObj.Serialize());
	}

	// 账号统计-注册
	// For SDKType: party
	public static void PartyRegister(string signInId){
		// signInId is sent under "signInId". Its login counterpart uses the separate key
		// "loginId".
		JsonObject eventData = new JsonObject ();
		eventData ["signInId"] = signInId;
		jsonObj["eventName"] = "doPartyRegister";
		jsonObj["eventData"] = eventData.m_dict;

		ElviLix.SDKProxyManager.Send(jsonObj.Serialize());
	}

	// 账号统计-登录
	// For SDKType: party
	public static void PartyLogin(string loginId){
		JsonObject eventData = new JsonObject ();
		eventData ["loginId"] = loginId;
		jsonObj["eventName"] = "doPartyLogin";
		jsonObj["eventData"] = eventData.m_dict;
		
		ElviLix.SDKProxyManager.Send(jsonObj.Serialize());
	}

	//事件统计-玩家达到游戏内关卡
	// For SDKType: party
	public static void PartyLevel(string levelId){
		JsonObject eventData = new JsonObject ();
		// levelId is sent as given under "levelId".
		eventData ["levelId"] = levelId;
		jsonObj["eventName"] = "doPartyLevel";
		jsonObj["eventData"] = eventData.m_dict;
		
		ElviLix.SDKProxyManager.Send(jsonObj.Serialize());
	}

	//事件统计-自定义
	// For SDKType: party
	public static void PartyCustomEvent(string key, string value){
		// PartyCustomEvent and PartyCustomParam send the same key/value shape. Only the event name
		// separates recording an event from setting a parameter.
		JsonObject eventData = new JsonObject ();
		eventData ["key"] = key;
		eventData ["value"] = value;
		jsonObj["eventName"] = "doPartyCustomEvent";
		jsonObj["eventData"] = eventData.m_dict;
		
		ElviLix.SDKProxyManager.Send(jsonObj.Serialize());
	}

	//设置自定义参数
	// For SDKType: party
	public static void PartyCustomParam(string key, string value){
		JsonObject eventData = new JsonObject ();
		eventData ["key"] = key;
		eventData ["value"] = value;
		jsonObj["eventName"] = "doPartyCustomParam";
		jsonObj["eventData"] = eventData.m_dict;
		
		ElviLix.SDKProxyManager.Send(jsonObj.Serialize());
	}

	//禁用GA广告通道优化
	// For SDKType: party
	public static void PartyDisableAdOptimize(){
		// No payload; the request is carried by the event name alone.
		jsonObj["eventName"] = "doPartyDisableAdOptimize";
		jsonObj["eventData"] = string.Empty;
		
		ElviLix.SDKProxyManager.Send(jsonObj.Serialize());
	}

	//谷歌渠道评估数据 获取
	public static void PartySetGooglePlayAdIdFunction(string adid, string flag){
		// adid and flag are forwarded as given. The event name "doPartySetGooglePlayAdId" drops
		// the method's "Function" suffix.
		JsonObject eventData = new JsonObject ();
		eventData ["adid"] = adid;
		eventData ["flag"] = flag;
		jsonObj["eventName"] = "doPartySetGooglePlayAdId";
		jsonObj["eventData"] = eventData.m_dict;
		
		ElviLix.SDKProxyManager.Send(jsonObj.Serialize());
	}

	//FaceBook分析-玩家达到游戏内关卡
	// For SDKType: party
	public static void FBTrackLevel(string level){
		JsonObject eventData = new JsonObject ();
		// level is a string and is not checked against any stored role level.
		eventData ["level"] = level;
		jsonObj["eventName"] = "doFBTrackLevel";
		jsonObj["eventData"] = eventData.m_dict;
		
		ElviLix.SDKProxyManager.Send(jsonObj.Serialize());
	}

	//FaceBook分析-支付事件记录
	// For SDKType: party
	public static void FBTrackBuy(string price, string currency){
		JsonObject eventData = new JsonObject ();
		// price and currency are separate strings and are not formatted here.
		eventData ["price"] = price;
		eventData ["currency"] = currency;
		jsonObj["eventName"] = "doFBTrackBuy";
		jsonObj["eventData"] = eventData.m_dict;
		
		ElviLix.SDKProxyManager.Send(jsonObj.Serialize());
	}

	//FaceBook分析-广告渠道推广效果监控
	// For SDKType: party
	public static void FBRegisterCompleted(){
		// Argument-free; eventData is string.Empty.
		jsonObj["eventName"] = "doFBRegisterCompleted";
		jsonObj["eventData"] = string.Empty;
		
		ElviLix.SDKProxyManager.Send(jsonObj.Serialize());
	}

	//邀请活动激活
	public static void awardInviteActive(string inviteCode){
		// Each award* payload carries a fixed "mouseEvent" tag next to its own event name. For
		// example, awardTake sends "doAwardTake" with mouseEvent "mouseAwardTake" plus taskId. For
		// the info and role-list requests, the tag is the only field.
		JsonObject eventData = new JsonObject ();
		eventData ["mouseEvent"] = "mouseInviteActive";
		eventData ["inviteCode"] = inviteCode;
		jsonObj["eventName"] = "doAwardInviteActive";
		jsonObj["eventData"] = eventData.m_dict;
		
		ElviLix.SDKProxyManager.Send(jsonObj.Serialize());
	}

	//邀请活动信息获取
	public static void awardInviteInfo(){
		JsonObject eventData = new JsonObject ();
		eventData ["mouseEvent"] = "mouseInviteInfo";
		jsonObj["eventName"] = "doAwardInviteInfo";
		jsonObj["eventData"] = eventData.m_dict;
		
		ElviLix.SDKProxyManager.Send(jsonObj.Serialize());
	}

	//活动任务-任务领取（任务Id/副本名字/类型/参数）
	public static void awardTake(string taskId){
		JsonObject eventData = new JsonObject ();
		eventData ["mouseEvent"] = "mouseAwardTake";
		eventData ["taskId"] = taskId;
		jsonObj["eventName"] = "doAwardTake";
		jsonObj["eventData"] = eventData.m_dict;
		
		ElviLix.SDKProxyManager.Send(jsonObj.Serialize());
	}

	//活动任务-任务信息获取
	public static void awardInfo(){
		JsonObject eventData = new JsonObject ();
		eventData ["mouseEvent"] = "mouseAwardInfo";
		jsonObj["eventName"] = "doAwardInfo";
		jsonObj["eventData"] = eventData.m_dict;
		
		ElviLix.SDKProxyManager.Send(jsonObj.Serialize());
	}

	//邀请最近角色获取
	public static void awardInviteRole(){
		JsonObject eventData = new JsonObject ();
		// The tag here is "mouseOfflineRoleList", which does not follow the method name.
		eventData ["mouseEvent"] = "mouseOfflineRoleList";
		jsonObj["eventName"] = "doAwardInviteRole";
		jsonObj["eventData"] = eventData.m_dict;
		
		ElviLix.SDKProxyManager.Send(jsonObj.Serialize());
	}

    //收集网络异常信息
    public static void CollectNetworkError(string errorCode,string errorInfo,string errorUrl)
    {
        // Unlike the three Collect* methods below, this payload has no "isMainLand" field.
        JsonObject jsonObject = new JsonObject();
        jsonObject["errorCode"] = errorCode;
        jsonObject["errorInfo"] = errorInfo;
        jsonObject["errorUrl"] = errorUrl;

        jsonObj["eventName"] = "doNetworkError";
        jsonObj["eventData"] = jsonObject.m_dict;
        ElviLix.SDKProxyManager.Send(jsonObj.Serialize());
    }

    //收集游戏行为事件异常
    public static void CollectGameBehaviour(string eventType, string moduleId, string pageId, string buttonId, string extraParams, string type, string errorCode, string errorInfo, string url, string funnel)
    {
        // Ten caller fields are copied as given. extraParams and funnel are single strings, so any
        // structure inside them is opaque to this method.
        JsonObject jsonObject = new JsonObject();
        jsonObject["eventType"] = eventType;
        jsonObject["moduleId"] = moduleId;
        jsonObject["pageId"] = pageId;
        jsonObject["buttonId"] = buttonId;
        jsonObject["extraParams"] = extraParams;
        jsonObject["type"] = type;
        jsonObject["errorCode"] = errorCode;
        jsonObject["errorInfo"] = errorInfo;
        jsonObject["url"] = url;
        jsonObject["funnel"] = funnel;
        // isMainLand is not a parameter. It is read from ElviLix.CollectionManager at send time,
        // so it reflects that manager's state when the call is made. CollectGameDownload and
        // CollectGameStart do the same.
        jsonObject["isMainLand"] = ElviLix.CollectionManager.GetIsMainLand();

        jsonObj["eventName"] = "collectGameBehaviour";
        jsonObj["eventData"] = jsonObject.m_dict;
        ElviLix.SDKProxyManager.Send(jsonObj.Serialize());
    }

    //收集游戏下载异常
    public static void CollectGameDownload(string eventType, string patchId, string processState, string errorCode, string errorInfo, string url, string extraParams)
    {
        // Same layout as CollectGameBehaviour, with patchId and processState in place of the
        // module, page and button fields.
        JsonObject jsonObject = new JsonObject();
        jsonObject["eventType"] = eventType;
        jsonObject["patchId"] = patchId;
        jsonObject["processState"] = processState;
        jsonObject["errorCode"] = errorCode;
        jsonObject["errorInfo"] = errorInfo;
        jsonObject["url"] = url;
        jsonObject["extraParams"] = extraParams;
        jsonObject["isMainLand"] = ElviLix.CollectionManager.GetIsMainLand();

        jsonObj["eventName"] = "collectGameDownload";
        jsonObj["eventData"] = jsonObject.m_dict;
        ElviLix.SDKProxyManager.Send(jsonObj.Serialize());
    }

    //收集游戏启动异常
    public static void CollectGameStart(string eventId, string startUpType, string errorCode, string errorInfo, string url, string extraParams)
    {
        // eventId and startUpType identify the startup case. The rest mirrors the other
        // collectors.
        JsonObject jsonObject = new JsonObject();
        jsonObject["eventId"] = eventId;
        jsonObject["startUpType"] = startUpType;
        jsonObject["errorCode"] = errorCode;
        jsonObject["errorInfo"] = errorInfo;
        jsonObject["url"] = url;
        jsonObject["extraParams"] = extraParams;
        jsonObject["isMainLand"] = ElviLix.CollectionManager.GetIsMainLand();

        jsonObj["eventName"] = "collectGameStart";
        jsonObj["eventData"] = jsonObject.m_dict;
        ElviLix.SDKProxyManager.Send(jsonObj.Serialize());
    }

    /// <summary>
    /// 打开账户管理界面
    /// </summary>
    public static void ShowAccountManager()
    {
        // Pure alias: no separate event exists, and the message is identical to ShowUserHome's.
        ShowUserHome();
    }

    //绑定naver
    public static void NaverBind()
    {
        // The Naver and cafe requests are argument-free and differ only in event name.
        jsonObj["eventName"] = "doNaverBind";
        jsonObj["eventData"] = string.Empty;
        ElviLix.SDKProxyManager.Send(jsonObj.Serialize());
    }

    //查询绑定状态
    public static void QueryNaverBindStatus()
    {
        jsonObj["eventName"] = "doQueryNaverBindStatus";
        jsonObj["eventData"] = string.Empty;
        ElviLix.SDKProxyManager.Send(jsonObj.Serialize());
    }


    //显示论坛弹窗
    public static void OpenCafeForum()
    {
        jsonObj["eventName"] = "doOpenCafeForum";
        jsonObj["eventData"] = string.Empty;
        ElviLix.SDKProxyManager.Send(jsonObj.Serialize());
    }

    //服务器登录验证
    public static void ServerLogin(string serverId)
    {
        // serverId is written twice, as "ServerID" and "serverId", so both keys hold the same
        // value.
        JsonObject jsonObject = new JsonObject();
        jsonObject["ServerID"] = serverId;
        jsonObject["serverId"] = serverId;
        jsonObj["eventName"] = "doServerLogin";
        jsonObj["eventData"] = jsonObject.m_dict;
        ElviLix.SDKProxyManager.Send(jsonObj.Serialize());
    }

    //推送NaverPostArticle
    public static void NaverPostArticle(string strImagePath)
    {
        JsonObject eventData = new JsonObject();
        // Only a local image path is sent; the image data is not read here.
        eventData["imagePath"] = strImagePath;

        jsonObj["eventName"] = "doNaverPostArticle";
        jsonObj["eventData"] = eventData.m_dict;
        ElviLix.SDKProxyManager.Send(jsonObj.Serialize());
    }

    /// <summary>
    /// 检查必须的权限
    /// </summary>
    public static void doCheckRequisitePermissions() 
    {
        // No payload. The receiver decides which permissions count as required.
        jsonObj["eventName"] = "doCheckRequisitePermissions";
        jsonObj["eventData"] = string.Empty;
        
        ElviLix.SDKProxyManager.Send(jsonObj.Serialize());
    }

    /// <summary>
    /// 申请指定权限
    /// </summary>
    /// <param name="permissions">申请权限</param>
    public static void doCheckPermissions(string permissions)
    {
        // permissions is one string. Nothing here splits or validates it, so any way of combining
        // several permissions in it is up to the caller.
        JsonObject eventData = new JsonObject();
        eventData["permissions"] = permissions;
        jsonObj["eventName"] = "doCheckPermissions";
        jsonObj["eventData"] = eventData.m_dict;
        
        ElviLix.SDKProxyManager.Send(jsonObj.Serialize());
    }
	
	/// <summary>
	/// 二维码扫描
	/// </summary>
	public static void photoScanQR (string imagePath)
	{
		// Only the image path is sent; scanning is not done in this method.
		JsonObject eventData = new JsonObject();
		eventData["imagePath"] = imagePath;
		jsonObj["eventName"] = "doPhotoScanQR";
		jsonObj["eventData"] = eventData.m_dict;
		
		ElviLix.SDKProxyManager.Send(jsonObj.Serialize());
	}
	
	/// <summary>
	/// 启动facebook服务客服系统
	/// </summary>
	/// <param name="url">页面URL</param>
	/// <param name="color">主题色</param>
	public static void StartSmartService (string url, string color)
	{
		// The keys differ from the parameter names: url goes out as "ssurl" and color as
		// "themeColor".
		JsonObject eventData = new JsonObject ();
		eventData ["ssurl"] = url;
		eventData ["themeColor"] = color;
		jsonObj["eventName"] = "doStartSmartService";
		jsonObj["eventData"] = eventData.m_dict;
		
		ElviLix.SDKProxyManager.Send(jsonObj.Serialize());
	}
	
	/// <summary>
	/// 申明游戏中使用的权限
	/// </summary>
	/// <param name="permissions">RGX.STORE: 申请读取SD卡权限 | RGX.VOICE: 申请录音权限 | RGX.CAMREA: 申请拍照权限</param>
	public static void useRGX (int permissions)
	{
		// This uses Set rather than Send, so jsonObj is untouched. The int is converted with
		// ToString, so 5 is stored as "5".
		ElviLix.SDKProxyManager.Set ("useRGX", permissions.ToString());
	}
	
	/// <summary>
	/// 进入系统页面开启权限
	/// </summary>
	public static void doOpenPermissionSetting ()
	{
		// Argument-free; eventData is string.Empty.
		jsonObj["eventName"] = "doOpenPermissionSetting";
		jsonObj["eventData"] = string.Empty;
		
		ElviLix.SDKProxyManager.Send(jsonObj.Serialize());
	}
	
	/// <summary>
	/// 打开webView
	/// </summary>
	/// <param name="headURL">头像</param>
	/// <param name="sex">性别</param>
	/// <param name="openURL">接入方</param>
	/// <param name="isCheckIdentity">传1为原来流程 传0就不检测黑名单 默认为需要检测黑名单</param>
	public static void OpenDataStation (string headURL, string sex, string openURL, bool isCheckIdentity = true)
	{
		// The keys are lowercased compared with the parameters: headURL becomes "headurl" and
		// openURL becomes "openurl". isCheckIdentity defaults to true, which sends 1; false sends
		// 0.
		JsonObject eventData = new JsonObject ();
		eventData ["headurl"] = headURL;
		eventData ["sex"] = sex;
		eventData ["openurl"] = openURL;
		eventData ["isCheckIdentity"] = isCheckIdentity ? 1 : 0;
		
		jsonObj["eventName"] = "doOpenDataStation";
		jsonObj["eventData"] = eventData.m_dict;
		ElviLix.SDKProxyManager.Send(jsonObj.Serialize());
	}

	//set
	public static void SetRoleId(string roleId){
		// The Set* methods store one named value through SDKProxyManager.Set instead of sending an
		// event, and they leave jsonObj alone. Each key is a fixed string; here it is "RoleId".
		ElviLix.SDKProxyManager.Set("RoleId", roleId);
	}

	public static void SetRoleName(string roleName){
		ElviLix.SDKProxyManager.Set("RoleName", roleName);
	}

	public static void SetServerName(string serverName){
		ElviLix.SDKProxyManager.Set("ServerName", serverName);
	}

	public static void SetRoleLevel(string roleLevel){
		// roleLevel is stored as given. LevelChange sends no level of its own.
		ElviLix.SDKProxyManager.Set("RoleLevel", roleLevel);
	}

	public static void SetRoleBalance(string roleBalance){
		ElviLix.SDKProxyManager.Set("RoleBalance", roleBalance);
	}

	public static void SetRoleVip(string roleVip){
		ElviLix.SDKProxyManager.Set("RoleVip", roleVip);
	}

	public static void SetRoleParty(string roleParty){
		ElviLix.SDKProxyManager.Set("RoleParty", roleParty);
	}

	public static void SetRolePartyId(string rolePartyId){
		ElviLix.SDKProxyManager.Set("RolePartyId", rolePartyId);
	}

	public static void SetServerID(string serverID){
		// This stores "ServerID" with Set. ServerLogin uses the same key name inside an event
		// payload, which is a separate channel.
		ElviLix.SDKProxyManager.Set("ServerID", serverID);
	}

	public static void SetObbCount(int obbc){
		// obbc goes through int.ToString, so 2 is stored as "2".
		ElviLix.SDKProxyManager.Set("ObbCount", obbc.ToString());
	}

	//get
	public static string GetObbPath(){
		// The getters return whatever string SDKProxyManager.Get gives for a fixed key. Nothing
		// here parses or supplies a default, so callers handle empty results themselves.
		return ElviLix.SDKProxyManager.Get("ObbPath");
	}

	public static string GetObbPatchPath(){
		return ElviLix.SDKProxyManager.Get("ObbPatchPath");
	}

	public static void SetRoleCreateTime(string roleCreateTime){
		ElviLix.SDKProxyManager.Set("RoleCreateTime", roleCreateTime);
	}
	
	public static void SetRoleLevelChangeTime(string roleLevelChangeTime){
		ElviLix.SDKProxyManager.Set("RoleLevelChangeTime", roleLevelChangeTime);
	}
	
	public static void SetCallbackInfo(string callbackInfo){
		ElviLix.SDKProxyManager.Set("CallbackInfo", callbackInfo);
	}
	
	public static void SetRoleProfession(string roleProfession){
		ElviLix.SDKProxyManager.Set("RoleProfession", roleProfession);
	}
	
	// 设置当前游戏的实名认证状态
	public static void SetRoleRealNameAuth(string strAuthStatus){
		ElviLix.SDKProxyManager.Set("RoleRealNameAuth", strAuthStatus);
	}

	public static string GetChannelCode(){
		return ElviLix.SDKProxyManager.Get("ChannelCode");
	}

	public static string GetChannelVersion(){
		return ElviLix.SDKProxyManager.Get("ChannelVersion");
	}

	public static string GetProjectId(){
		return ElviLix.SDKProxyManager.Get("ProjectId");
	}

	public static string GetIMEI(){
		// GetIMEI reads the "DeviceID" key, the same one GetDeviceID reads, so both return the
		// same value.
		return ElviLix.SDKProxyManager.Get("DeviceID");
	}

	public static string GetAdCode(){
		return ElviLix.SDKProxyManager.Get("AdCode");
	}

	public static string GetSystemVersion(){
		return ElviLix.SDKProxyManager.Get("SystemVersion");
	}

	public static string GetVersionName(){
		return ElviLix.SDKProxyManager.Get("VersionName");
	}

	public static string GetVersionCode(){
		return ElviLix.SDKProxyManager.Get("VersionCode");
	}

	public static string GetDeviceModel(){
		return ElviLix.SDKProxyManager.Get("DeviceModel");
	}

	public static string GetDeviceMac(){
		return ElviLix.SDKProxyManager.Get("DeviceMac");
	}

	public static string GetDeviceID(){
		return ElviLix.SDKProxyManager.Get("DeviceID");
	}
	
	public static string GetArParams(){
		return ElviLix.SDKProxyManager.Get("ArParams");
	}
	
	public static string GetBuglyId(){
		return ElviLix.SDKProxyManager.Get("BuglyId");
	}
	
	public static string GetCrcValue(){
		return ElviLix.SDKProxyManager.Get("CrcValue");
	}
	
	public static string GetFirstReportTime(){
		return ElviLix.SDKProxyManager.Get("FirstReportTime");
	}

	public static string GetGameInfo(){
		return ElviLix.SDKProxyManager.Get("GameInfo");
	}

	public static string GetIsEmulator(){
		// The result is a string, not a bool, so callers compare it as text.
		return ElviLix.SDKProxyManager.Get("IsEmulator");
	}
	
	public static string GetBatteryLevel(){
		// Battery and storage figures also come back as strings and must be parsed by the caller.
		return ElviLix.SDKProxyManager.Get("BatteryLevel");
	}

	public static string GetSDTotalSize(){
		return ElviLix.SDKProxyManager.Get("SDTotalSize");
	}

	public static string GetSDAvailableSize(){
		return ElviLix.SDKProxyManager.Get("SDAvailableSize");
	}
	
	public static string GetRecRecordState(){
		return ElviLix.SDKProxyManager.Get("RecRecordState");
	}
	
	public static string GetRecLastVideoDuration(){
		return ElviLix.SDKProxyManager.Get("RecLastVideoDuration");
	}
	
	public static string GetRecLastVideoFileSize(){
		return ElviLix.SDKProxyManager.Get("RecLastVideoFileSize");
	}
	
	public static string GetRecUploadProgress(string handle){
		// The two-argument Get passes handle along with the key, so the result depends on the
		// handle as well as on "RecUploadProgress".
		return ElviLix.SDKProxyManager.Get("RecUploadProgress", handle);
	}

	//获取SDK相关信息
	public static string GetSDKUid(){
		return ElviLix.SDKProxyManager.Get ("SDKUid");
	}

	//获取设备语言
	public static string GetDeviceLanguage(){
		return ElviLix.SDKProxyManager.Get ("DeviceLanguage");
	}

	//获取SDK需要初始化的参数
	public static string GetSdkParams(){
		return ElviLix.SDKProxyManager.Get ("SdkParams");
	}
	
	//检查自身是否申请必须的权限
	public static string HasRequisiteSelfPermissions (){
		return ElviLix.SDKProxyManager.Get ("HasRequisiteSelfPermissions");
	}
	
	//检查自身是否申请指定的权限
	public static string HasSelfPermissions (string permissions){
		// Like GetRecUploadProgress, this sends an argument with the key, here the permissions
		// string.
		return ElviLix.SDKProxyManager.Get ("HasSelfPermissions", permissions);
	}

	//SDK_Get
	public static string SDK_Get(string strKey)
    {
        // Logs the key, then forwards it. SDK_Get and SDK_Set accept any key, including ones that
        // have no dedicated getter or setter above.
        SandyDebug.Log("SDKEvent.cs [SDK_Get]. strKey : " + strKey);
		return ElviLix.SDKProxyManager.Get(strKey);
	}
	
	//SDK_Set
	public static void SDK_Set(string strKey, string strValue)
    {
        // Both the key and the full value are written to the log before the Set call.
        SandyDebug.Log("SDKEvent.cs [SDK_Set]. strKey : " + strKey + ", strValue : " + strValue);
		ElviLix.SDKProxyManager.Set(strKey, strValue);
	}

	//SDK_Send
	public static void SDK_Send(string strEventName, string strEventData = "") {
        // Builds eventData from a flat string of the form key*value^key*value. Example:
        // "a*1^b*x*y^junk" splits on '^' into "a*1", "b*x*y" and "junk". The first two are cut at
        // their first '*', giving a="1" and b="x*y"; "junk" has no '*' and is dropped.
        SandyDebug.Log("SDKEvent.cs [SDK_Send]. strEventName : " + strEventName + ", strEventData : " + strEventData);

        jsonObj["eventName"] = strEventName;

        // Null or empty input sends string.Empty, the same shape the argument-free methods use.
        if (string.IsNullOrEmpty(strEventData))
        {
            jsonObj["eventData"] = string.Empty;
        }
        else
        {
            string splitKey1 = "^";
            // Splitting with a one-character array splits on '^' alone. Consecutive or trailing
            // carets give empty pieces, which contain no '*' and are skipped below.
            string[] arrTmp1 = strEventData.Split(splitKey1.ToCharArray());

            // Both branches parse the text the same way. SDK.flag6 only decides whether eventData
            // is a new Dictionary<string, string> or a JsonObject's m_dict.
            if (SDK.flag6)
            {
                Dictionary<string, string> dict = new Dictionary<string, string>();
                for (int i = 0, count = arrTmp1.Length; i < count; i++)
                {
                    string strParam = arrTmp1[i];

                    // A piece without '*' gives -1 here and is skipped, so it adds no pair.
                    int splitKey2pos = strParam.IndexOf("*");
                    if (splitKey2pos < 0)
                    {
                        continue;
                    }
                    // Only the first '*' splits, so a value can itself contain '*'. A key can be
                    // empty ("*v" gives key "") and so can a value ("k*" gives value "").
                    string eventDataKey = strParam.Substring(0, splitKey2pos);
                    string eventDataValue = strParam.Substring(splitKey2pos + 1);

                    // Indexer assignment lets a repeated key keep its last value. For example,
                    // "k*1^k*2" yields k="2".
                    dict[eventDataKey] = eventDataValue;
                }

                jsonObj["eventData"] = dict;
            }
            else
            {
                // Same parsing as the Dictionary branch, but the pairs are stored in a JsonObject
                // and its m_dict is attached.
                JsonObject eventData = new JsonObject();
                for (int i = 0, count = arrTmp1.Length; i < count; i++)
                {
                    string strParam = arrTmp1[i];

                    int splitKey2pos = strParam.IndexOf("*");
                    if (splitKey2pos < 0)
                    {
                        continue;
                    }
                    string eventDataKey = strParam.Substring(0, splitKey2pos);
                    string eventDataValue = strParam.Substring(splitKey2pos + 1);

                    eventData[eventDataKey] = eventDataValue;
                }

                // As in the fixed methods, only m_dict is stored in the envelope.
                jsonObj["eventData"] = eventData.m_dict;
            }
        }

        // Both envelope keys have been set by this point on every path, so nothing from an earlier
        // call is carried into this message.
        ElviLix.SDKProxyManager.Send(jsonObj.Serialize());
    }

}
