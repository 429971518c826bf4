using System;
using System.IO;
using System.Net.Http;
using System.Threading.Tasks;

/// <summary>
/// Uploads the client's log files (the ones WriteLog.run starts) to the log report url of the
/// client config (SandyVer.updatelog_url), as one multipart post with the device fields.
/// </summary>
public static class NetUtils
{
    private static readonly string[] logFiles = { "outLog.txt", "outWarning.txt" };

    /// <summary>isAuto tells the server whether the game sent the log by itself ("1") or the
    /// player asked for it ("0"). Returns at once; the post runs in the background.</summary>
    public static System.Threading.Tasks.Task uploadLog(bool isAuto)
    {
        string url = SandyVer.updatelog_url;
        if (string.IsNullOrEmpty(url))
        {
            SandyDebug.Log("NetUtils.uploadLog: no log upload url");
            return System.Threading.Tasks.Task.CompletedTask;
        }
        MultipartFormDataContent form = new MultipartFormDataContent();
        form.Add(new StringContent(SDKEventManager.GetChannelCode()), "channel");
        form.Add(new StringContent(SDKEventManager.GetDeviceID()), "deviceId");
        form.Add(new StringContent(SDKEventManager.GetVersionName()), "version");
        form.Add(new StringContent(isAuto ? "1" : "0"), "auto");
        foreach (string name in logFiles)
        {
            string path = StringUtils.remove2Line(SandyLuaUtil.getCachePath() + "/" + name);
            if (File.Exists(path))
            {
                // The log writers keep the files open, so they are read with sharing allowed.
                using (FileStream fs = new FileStream(path, FileMode.Open, FileAccess.Read, FileShare.ReadWrite))
                using (MemoryStream ms = new MemoryStream())
                {
                    fs.CopyTo(ms);
                    form.Add(new ByteArrayContent(ms.ToArray()), "file", name);
                }
            }
        }
        return System.Threading.Tasks.Task.Run(async () =>
        {
            try
            {
                using (HttpClient client = new HttpClient())
                using (HttpResponseMessage response = await client.PostAsync(url, form))
                {
                    SandyDebug.Log("NetUtils.uploadLog", url, (int)response.StatusCode);
                }
            }
            catch (Exception e)
            {
                SandyDebug.LogError("NetUtils.uploadLog failed", url, e.Message);
            }
            finally
            {
                form.Dispose();
            }
        });
    }
}
