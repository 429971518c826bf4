// Stand-in for the Bugly crash-reporting SDK's Unity agent (BuglyAgent, LogSeverity). The real
// agent hands crashes and logs to a native library and a cloud service; this one prints what it
// is given.
using System;

public enum LogSeverity
{
    LogInfo
}

public static class BuglyAgent
{
    public static string appver
    {
        get { return _appver; }
        set { _appver = value; Console.WriteLine("[Bugly] appver " + value); }
    }

    private static string _appver = string.Empty;

    public static void ConfigDebugMode(bool enable)
    {
        Console.WriteLine("[Bugly] ConfigDebugMode " + enable);
    }

    public static void InitWithAppId(string appId)
    {
        Console.WriteLine("[Bugly] InitWithAppId " + appId);
    }

    public static void SetUserId(string userId)
    {
        Console.WriteLine("[Bugly] SetUserId " + userId);
    }

    public static void EnableExceptionHandler()
    {
        Console.WriteLine("[Bugly] EnableExceptionHandler");
    }

    public static void PrintLog(LogSeverity level, string message)
    {
        Console.WriteLine("[Bugly] " + level + " " + message);
    }

    public static void ReportException(string name, string reason, string stackTrace)
    {
        Console.WriteLine("[Bugly] ReportException " + name + ": " + reason + "\n" + stackTrace);
    }
}
