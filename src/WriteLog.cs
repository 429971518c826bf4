/*
 * Static logging helper. run() resets outLog.txt and outWarning.txt in the cache path once.
 * registerLogCallback hooks HandleLog onto Unity's log event. HandleLog sends messages to a
 * background writer thread, and for errors it shows an error popup and sends gameErrorEvent. Text
 * written before writeLogThread exists is held in cache_str and flushed, in order, ahead of the
 * next write once the thread exists.
 */
using UnityEngine;
using System;
using System.Collections.Generic;

public class WriteLog
{
    /// <summary>
    /// Makes run() clear the two files only on its first call.
    /// </summary>
    static bool running = false;
    static Application.LogCallback _hl;
    /// <summary>
    /// A separate delegate is used for removal; removal still works because delegates to the same
    /// static method compare equal.
    /// </summary>
    static Application.LogCallback _unhl;
    static bool _registerLogCallback = false;
    public static void run()
    {

        if (running)
        {
            return;
        }
        running = true;
        string outLogPath = SandyLuaUtil.getCachePath() + "/outLog.txt";
        outLogPath = StringUtils.remove2Line(outLogPath);
            SandyIO.DeleteFile(outLogPath);
            SandyIO.CreateFile(outLogPath, string.Empty, false, false);
            outLogPath = SandyLuaUtil.getCachePath() + "/outWarning.txt";
            outLogPath = StringUtils.remove2Line(outLogPath);
            SandyIO.DeleteFile(outLogPath);
            SandyIO.CreateFile(outLogPath, string.Empty, false, false);

    }


    public static void registerLogCallback(bool f=false)
    {
        // The flag is set even when none of the conditions below hold, so a later call with f=true
        // registers nothing until unRegisterLogCallback resets it.
        if (_registerLogCallback)
        {
            return;
        }

        _registerLogCallback = true;
        if (ToolUtils.isEditor() || ToolUtils.isWinPlayer() || SandyCore.isTest2 || SandyDebug.enabled || f)
        {
            SandyDebug.Log("--RegisterLogCallback--");
            if (_hl == null) { _hl = new Application.LogCallback(HandleLog); }
            UnityEngine.Application.logMessageReceived += _hl;
        }
    }
    public static void unRegisterLogCallback()
    {
        // Clears the legacy callback as well, then removes HandleLog and resets the flag so that
        // registering can happen again.
        Application.RegisterLogCallback(null);

        SandyDebug.Log("--unRegisterLogCallback--");
        if (_unhl == null) { _unhl =  new Application.LogCallback(HandleLog); }
        UnityEngine.Application.logMessageReceived -= _unhl;
             _registerLogCallback = false;
    }
    static void HandleLog(string logString, string stackTrace, LogType type)
    {
        // The Windows player always goes on; elsewhere, if either debug flag is off, the handler
        // unhooks itself and drops the message.
        if (ToolUtils.isWinPlayer())
        {
        }
        else if (SandyDebug.enabled == false || SandyDebug.luaSetLogEnabled == false)
        {
            unRegisterLogCallback();
            return;
        }
        if (string.IsNullOrEmpty(logString) == false)
        {
            // Log2 itself only writes when ToolUtils.isPC() is false.
            if (ToolUtils.isEditor() || ToolUtils.isWinPlayer())
                Log2(logString);
        }
        if (string.IsNullOrEmpty(stackTrace) == false)
        {
            if (ToolUtils.isEditor() || ToolUtils.isWinPlayer())
                Log2(stackTrace);
        }


        // Errors and exceptions always reach updateServer, which checks the debug flags again.
        if (type == LogType.Exception || type == LogType.Error)
        {
            updateServer(logString, stackTrace);
        }
    }
    /// <summary>
    /// Holds text until writeLogThread exists; there is no size limit.
    /// </summary>
    static List<string> cache_str = new List<string>();
    /// <summary>
    /// Does nothing while the writer thread is null; otherwise it pushes cached lines in order and
    /// empties the cache.
    /// </summary>
    static void writeCacheStr()
    {
        if (ThreadManager.Instance().writeLogThread != null)
        {
            for(int i = 0; i < cache_str.Count; i++)
            {
                ThreadManager.Instance().writeLogThread.pushLog(cache_str[i]);
            }
            cache_str.Clear();
        }
    }
    public static void Log(string text)
    {
        if (string.IsNullOrEmpty(text))
        {
            return;
        }
        // Debug.Log raises logMessageReceived, so while HandleLog is hooked this text also passes
        // through it.
        if (ToolUtils.isRelease() == false || ToolUtils.isPC())
        {
            string tmp = text;
            Debug.Log(tmp);
        }
        else
        {
            // Release builds that are not on PC write to the file thread, or to cache_str until
            // the thread exists.
            if (!ToolUtils.isPC() && SandyDebug.luaSetLogEnabled)
            {
                if (ThreadManager.Instance().writeLogThread != null)
                {
                    writeCacheStr();
                    ThreadManager.Instance().writeLogThread.pushLog(text);
                }
                else
                {
                    cache_str.Add(text);
                }

            }

        }

    }
    /// <summary>
    /// Uses the second writer thread and has no cache, so text is dropped while writeLogThread2 is
    /// null.
    /// </summary>
    public static void Log3(string t)
    {
        if (string.IsNullOrEmpty(t))
        {
            return;
        }

        if (SandyDebug.luaSetLogEnabled)
        {
            if (ThreadManager.Instance().writeLogThread2 != null)
               ThreadManager.Instance().writeLogThread2.pushLog(t);
        }
    }


    /// <summary>
    /// Same file path as Log's release branch, but applied on every platform and build type.
    /// </summary>
    public static void writeLog(string t)
    {
        if (string.IsNullOrEmpty(t))
        {
            return;
        }

        if (SandyDebug.luaSetLogEnabled)
        {
            if (ThreadManager.Instance().writeLogThread != null)
            {
                writeCacheStr();
                ThreadManager.Instance().writeLogThread.pushLog(t);
            }
            else
            {
                cache_str.Add(t);
            }

        }
    }

    static void Log2(string text)
    {
        if (string.IsNullOrEmpty(text))
        {
            return;
        }
        if (!ToolUtils.isPC())
        {
            if (SandyDebug.luaSetLogEnabled)
            {
                if (ThreadManager.Instance().writeLogThread != null)
                {
                    writeCacheStr();
                    ThreadManager.Instance().writeLogThread.pushLog(text);
                }
                else
                {
                    cache_str.Add(text);
                }

            }
        }
    }

    static void updateServer(string logString,string stackTrace)
    {
        // Both debug flags must be on; otherwise nothing happens, not even the final Log2.
        if (SandyDebug.enabled == false || SandyDebug.luaSetLogEnabled == false)
        {
            return;
        }
        // Only Android, iPhone and the Windows player get the popup, the hidden UI and the event;
        // every platform still reaches Log2.
        if (ToolUtils.isAndroid() || ToolUtils.isIphone() || ToolUtils.isWinPlayer())
        {
            // The popup manager is brought to the front before the error popup opens, and the
            // popup has isTop set.
            SandyPopupwinManager.Instance().movePopwinFront();
            Log(stackTrace.ToString());
            Log("---------------------------");
            Log(logString.ToString());
            SandyPopupwinData spd = new SandyPopupwinData();
            spd.isTop = true;
            spd.popSign = SandyVer.res_v + "popwin/sh/gameErrorPopwin";
            spd.popCls = "GameErrorPopwin";
            spd.data2 = stackTrace;
            spd.data = logString;
            SandyPopupwinManager.Instance().openPopupwin(spd);
            // The game UI panel is hidden only when GameMain and its panel both exist.
            if (GameMain.Instance() != null && GameMain.Instance().gameuiPanel != null)
                GameMain.Instance().gameuiPanel.gameObject.SetActive(false);
            if (GameMain.Instance() != null)
            {
                SandyEvent sandyEvent2 = new SandyEvent(SandyEventEnum.gameErrorEvent, null, null);
                sandyEvent2.data = stackTrace;
                sandyEvent2.data2 = logString;
                GameMain.Instance().sendAppEvent(sandyEvent2);
            }

        }
        // On PC Log2 writes nothing.
        Log2(stackTrace);

    }
}
