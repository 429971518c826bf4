/*
 * Stores the voice SDK user identity in static fields, initializes the Tencent context singleton
 * with it, and exposes the open ID and auth buffer, which stay empty or null until Init runs.
 */
using UnityEngine;

internal class GMEUserConfig
{ 
    private static string m_OpenId = string.Empty;
    private static byte[] m_AuthBuffer;
    private static string m_AppID= "";

    public static void Init(string sdkAppID, string openID, byte[] authBuffer)
    {
        SandyDebug.Log("GMEVoiceManager init", sdkAppID, openID);
        m_OpenId = openID;
		m_AuthBuffer = authBuffer;
        // The result code is only logged, so the stored values stay set even if this call fails.
        int ret = TencentMobileGaming.ITMGContext.GetInstance().Init(sdkAppID, openID);
        SandyDebug.Log("Init1", ret);
    }
    public static string GetOpenID()
    {
        return m_OpenId;
    }
    public static byte[] GetAuthBuffer()
    {
        return m_AuthBuffer;
    }
}
