using System;

/// <summary>
/// Startup step reports for the game's collect server. The SDK posts each one to the report url
/// (doGameCollectReportData). Before the client config is read the defaults of GameLoading are
/// used; toggle_1 (func_open 74 off) turns the reports on.
/// </summary>
public static class GameReport
{
    public static bool toggle_1 = true;

    public static void gameReportData(string step)
    {
        report(SandyVer.report_url, SandyVer.productid, step, string.Empty);
    }

    public static void gameReportDataByDefault(string step, string extra = "")
    {
        report(GameLoading.report_url, GameLoading.productCode, step, extra);
    }

    private static void report(string url, string project, string step, string extra)
    {
        if (!toggle_1)
        {
            return;
        }
        JsonObject data = new JsonObject();
        data["projectId"] = project;
        data["step"] = step;
        data["extra"] = extra;
        data["version"] = SDKEventManager.GetVersionName();
        data["channel"] = SDKEventManager.GetChannelCode();
        data["deviceId"] = SDKEventManager.GetDeviceID();
        data["time"] = DateTimeOffset.UtcNow.ToUnixTimeMilliseconds();
        SDKEventManager.gameCollectReportData(data.Serialize(), url);
    }
}
