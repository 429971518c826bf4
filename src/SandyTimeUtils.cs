using System;
using UnityEngine;

public class SandyTimeUtils
{
    /// <summary>Server clock in milliseconds; set from keep-alive replies and advanced by TimeManager.</summary>
    public static long serverTime = 0;

    /// <summary>Seconds since the start, not scaled and not stopped by a pause.</summary>
    public static float getRealTime()
    {
        return Time.realtimeSinceStartup;
    }

    /// <summary>
    /// How many frames the last frame ran late at the target rate: 0 when it took no longer than
    /// one frame's share, 1 when it took two shares, and so on.
    /// </summary>
    public static int getDeltaTimeFrame()
    {
        return Mathf.Max(0, Mathf.RoundToInt(Time.unscaledDeltaTime * SandyEngConfig.targetFrameRate) - 1);
    }

    /// <summary>The current local time as "yyyy{sep}MM{sep}dd HH:mm:ss".</summary>
    public static string getNowFormat(string sep)
    {
        return getFormat(DateTime.Now, "yyyy'" + sep + "'MM'" + sep + "'dd HH:mm:ss");
    }

    public static string getFormat(DateTime time, string format)
    {
        return time.ToString(format);
    }
}
