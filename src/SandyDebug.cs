/*
 * A static logging front end over Unity's Debug and the WriteLog file writer. Every method first
 * turns its arguments into one space-separated string, so callers can pass any mix of values. The
 * enabled flag gates Log, LogW, LogWarning, loadLog and the category logs. LogError, LogException,
 * forceLog, LogWarning2 and the file writers ignore it. getSystemInfo and printObj build text for
 * reports and dumps.
 */
using System;
using System.Text;
using UnityEngine;

/// <summary>
/// Logging for C# and Lua. Log and the category logs print only while enabled; errors always print.
/// writeLog/Log3 go to the log files through WriteLog.
/// </summary>
public class SandyDebug
{
    public static bool enabled = true;
    public static bool loadLog_enabled = false;
    public static bool luaSetLogEnabled = true;
    public static bool enabled_drawline = false;
    public static bool bugly = false;
    /// <summary>
    /// Read once when the class is first used.
    /// </summary>
    public static bool isEditor = Application.isEditor;

    static PackConfig _packConf_ins;
    public static PackConfig packConf_ins
    {
        get
        {
            // Fetched on first read; setting null makes the next read fetch it again.
            if (_packConf_ins == null)
            {
                _packConf_ins = PackConfig.GetInstance();
            }
            return _packConf_ins;
        }
        set { _packConf_ins = value; }
    }

    public static string join(object[] args)
    {
        // A single null argument to a params method arrives as a null array, so Log(null) prints
        // "null".
        if (args == null) return "null";
        StringBuilder sb = new StringBuilder();
        for (int i = 0; i < args.Length; i++)
        {
            if (i > 0) sb.Append(' ');
            // Example: ("a", null, 3) gives "a null 3".
            sb.Append(args[i] == null ? "null" : args[i].ToString());
        }
        return sb.ToString();
    }

    public static void Log(params object[] args)
    {
        if (!enabled) return;
        Debug.Log(join(args));
    }

    public static void LogW(params object[] args)
    {
        if (!enabled) return;
        Debug.LogWarning(join(args));
    }

    /// <summary>Prints whether or not logging is enabled.</summary>
    public static void forceLog(params object[] args)
    {
        Debug.Log(join(args));
    }

    public static void writeLog(params object[] args)
    {
        WriteLog.writeLog(join(args));
    }

    public static void Log3(params object[] args)
    {
        WriteLog.Log3(join(args));
    }

    public static void loadLog(params object[] args)
    {
        // Needs both flags: enabled and loadLog_enabled.
        if (!enabled || !loadLog_enabled) return;
        Debug.Log("[load] " + join(args));
    }

    public static void socketLog(params object[] args) { categoryLog("socket", args); }
    public static void profileLog(params object[] args) { categoryLog("profile", args); }
    public static void poolLog(params object[] args) { categoryLog("pool", args); }
    public static void cacheLog(params object[] args) { categoryLog("cache", args); }
    public static void themeLog(params object[] args) { categoryLog("theme", args); }
    public static void threadLog(params object[] args) { categoryLog("thread", args); }
    public static void battleLog(params object[] args) { categoryLog("battle", args); }

    static void categoryLog(string category, object[] args)
    {
        if (!enabled) return;
        // Example: socketLog("sent", 12) prints "[socket] sent 12".
        Debug.Log("[" + category + "] " + join(args));
    }

    public static void LogError(params object[] args)
    {
        Debug.LogError(join(args));
    }

    public static void LogException(Exception e)
    {
        Debug.LogException(e);
    }

    public static void LogWarning(params object[] args)
    {
        if (!enabled) return;
        Debug.LogWarning(join(args));
    }

    /// <summary>A warning that prints whether or not logging is enabled.</summary>
    public static void LogWarning2(params object[] args)
    {
        Debug.LogWarning(join(args));
    }

    public static void Assert(bool condition, string message)
    {
        Debug.Assert(condition, message);
    }

    public static void Break()
    {
        Debug.Break();
    }

    /// <summary>Stops routing Unity's log messages into the log files.</summary>
    public static void stopLogThread()
    {
        // Also clears luaSetLogEnabled along with unregistering the callback.
        luaSetLogEnabled = false;
        WriteLog.unRegisterLogCallback();
    }

    /// <summary>Turns the default log output (Log and the category logs) on or off.</summary>
    public static void setDefaultLoger(bool b)
    {
        enabled = b;
    }

    public static string getSystemInfo()
    {
        StringBuilder sb = new StringBuilder();
        sb.Append("platform:").Append(Application.platform);
        sb.Append(" os:").Append(Environment.OSVersion);
        sb.Append(" cpu:").Append(Environment.ProcessorCount);
        // Managed heap only, in KB; false means no collection is forced before measuring.
        sb.Append(" memory:").Append(System.GC.GetTotalMemory(false) / 1024).Append("KB");
        sb.Append(" screen:").Append(Screen.width).Append('x').Append(Screen.height);
        sb.Append(" version:").Append(Application.version);
        return sb.ToString();
    }

    /// <summary>A readable dump of a value; a Lua table lists its keys and values.</summary>
    public static string printObj(object o)
    {
        if (o == null) return "null";
        LuaInterface.LuaTable t = o as LuaInterface.LuaTable;
        if (t != null)
        {
            StringBuilder sb = new StringBuilder("{");
            foreach (System.Collections.Generic.KeyValuePair<object, object> kv in t.ToDictTable())
            {
                // Values go through ToString, so nested tables are not expanded. The output keeps
                // a trailing comma, as in {a=1,b=2,}.
                sb.Append(kv.Key).Append('=').Append(kv.Value).Append(',');
            }
            return sb.Append('}').ToString();
        }
        return o.ToString();
    }
}
