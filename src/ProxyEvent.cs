/// <summary>
/// Event names and result codes of the native SDK's answers (SDK.proxyToGame). An answer is
/// {"eventName": one of the names below, "eventData": {"code": ..., "msg": ..., "obj": {...}}}.
/// </summary>
public static class ProxyEvent
{
    /// <summary>
    /// Each event constant's value equals its name, so an incoming eventName can be compared
    /// directly with these strings. The == comparison is ordinal and case-sensitive, so "sdk_login"
    /// does not match SDK_LOGIN.
    /// </summary>
    public const string SDK_INIT = "SDK_INIT";
    public const string SDK_LOGIN = "SDK_LOGIN";
    public const string SDK_LOGIN_NO_DATA = "SDK_LOGIN_NO_DATA";
    public const string SDK_LOGOUT = "SDK_LOGOUT";
    public const string SDK_EXIT = "SDK_EXIT";
    public const string SDK_PAY = "SDK_PAY";
    public const string SDK_REPAIR_PAY = "SDK_REPAIR_PAY";
    public const string SDK_REGISTER = "SDK_REGISTER";
    public const string SDK_SHARE = "SDK_SHARE";
    public const string SDK_FB_SHARE_EVENT = "SDK_FB_SHARE_EVENT";
    public const string SDK_PICK_IMAGE = "SDK_PICK_IMAGE";
    public const string SDK_MULTI_PICK_IMAGE = "SDK_MULTI_PICK_IMAGE";
    public const string SDK_VOICE_RECORD = "SDK_VOICE_RECORD";
    public const string SDK_VOICE_UPLOAD = "SDK_VOICE_UPLOAD";
    public const string SDK_VOICE_PLAY = "SDK_VOICE_PLAY";
    public const string SDK_VOICE_TRANSLATE = "SDK_VOICE_TRANSLATE";
    public const string SDK_REAL_NAME_REGISTER = "SDK_REAL_NAME_REGISTER";
    public const string SDK_CHECK_OBB = "SDK_CHECK_OBB";
    public const string SDK_CHECK_REQUISITE_PERMISSIONS = "SDK_CHECK_REQUISITE_PERMISSIONS";
    public const string SDK_CHECK_PERMISSIONS = "SDK_CHECK_PERMISSIONS";
    public const string SDK_SAVE_REC = "SDK_SAVE_REC";
    public const string SDK_MOUSE_GET_INVITE_CODE = "SDK_MOUSE_GET_INVITE_CODE";
    public const string SDK_MOUSE_ACTIVE_INVITE_CODE = "SDK_MOUSE_ACTIVE_INVITE_CODE";
    public const string SDK_MOUSE_QUERY_ROLE_LIST = "SDK_MOUSE_QUERY_ROLE_LIST";
    public const string SDK_FOREIGN_GAME_AREA_INFO = "SDK_FOREIGN_GAME_AREA_INFO";
    public const string SDK_FOREIGN_FB_LOGIN_CALLBACK = "SDK_FOREIGN_FB_LOGIN_CALLBACK";
    public const string SDK_GAME_ASSISTANT_LOGIN = "SDK_GAME_ASSISTANT_LOGIN";
    public const string SDK_TOURIST_TURN = "SDK_TOURIST_TURN";
    public const string SDK_DO_NAVER_BIND = "SDK_DO_NAVER_BIND";
    public const string SDK_DO_OPEN_CAFA_FORUM = "SDK_DO_OPEN_CAFA_FORUM";
    public const string SDK_DO_QUERY_NAVER_BIND_STATUS = "SDK_DO_QUERY_NAVER_BIND_STATUS";
    public const string SDK_DO_NAVER_SCREENSHOTS = "SDK_DO_NAVER_SCREENSHOTS";
    public const string SDK_SEND_SERVER_INFO = "SDK_SEND_SERVER_INFO";
    public const string SDK_DO_LEADLOGIN = "SDK_DO_LEADLOGIN";

    /// <summary>
    /// The success code is private, so callers can test for success only through IsSuccess. Codes
    /// are compared as text, not numbers: "100" succeeds, while " 100" or "0100" does not. A
    /// numeric 100 read through JsonObject.GetString becomes "100" and also passes.
    /// </summary>
    private const string CODE_SUCCESS = "100";
    public const string CODE_ERROR = "101";
    public const string CODE_CANCEL = "102";
    public const string CODE_GOOGLE_ERROR = "103";
    /// <summary>
    /// The 200-series real-name codes are not the success code, so IsSuccess returns false for them
    /// even though none of them is the error code.
    /// </summary>
    public const string CODE_REALNAME_ADULT = "200";
    public const string CODE_REALNAME_NONAGE = "201";
    public const string CODE_REALNAME_UNAUTHOR = "202";

    /// <summary>
    /// Returns true only for exactly "100". Null, empty text and every other code, including cancel
    /// and the real-name codes, give false.
    /// </summary>
    public static bool IsSuccess(string code)
    {
        return code == CODE_SUCCESS;
    }
}
