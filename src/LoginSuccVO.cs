/// <summary>
/// The account data of a successful SDK sign-in, handed to Lua with OnLoginSuccessEvent.
/// The last three fields are filled after construction.
/// </summary>
public class LoginSuccVO
{
    /// <summary>
    /// These are public, mutable fields with no checks, so any of them may be null or empty if the
    /// caller supplies that.
    /// </summary>
    public string appCode;
    public string appKey;
    public string channelCode;
    public string serverVersion;
    public string adCode;
    public string userId;
    public string token;
    public string channelUid;
    public string channelPPort;
    public string uuId;
    public string sdkToken;
    public string sdkUid;
    public string serverId;
    public string lastSeverId;
    public string lastSeverName;

    /// <summary>
    /// Each parameter is copied into the field of the same name, in declaration order. All twelve
    /// are strings, so call sites must keep the argument order: a swapped pair still compiles and
    /// silently fills the wrong fields.
    /// </summary>
    public LoginSuccVO(string appCode, string appKey, string channelCode, string serverVersion, string adCode, string userId,
        string token, string channelUid, string channelPPort, string uuId, string sdkToken, string sdkUid)
    {
        this.appCode = appCode;
        this.appKey = appKey;
        this.channelCode = channelCode;
        this.serverVersion = serverVersion;
        this.adCode = adCode;
        this.userId = userId;
        this.token = token;
        this.channelUid = channelUid;
        this.channelPPort = channelPPort;
        this.uuId = uuId;
        this.sdkToken = sdkToken;
        this.sdkUid = sdkUid;
    }
}
