/*
 * Runs Lua garbage collection, Resources.UnloadUnusedAssets and .NET collection, either at once
 * through runNow or on a countdown and three frame counters advanced by startCheck. runNow either
 * sweeps now or arms the update_n countdown that startCheck later fires. A full sweep resets the
 * counters that startCheck shares with it. resGC unloads assets under a camera check. Static flags
 * can switch single passes, or everything, off.
 */
using UnityEngine;
using System;

public class GC
{
    
    public static bool gc_enabled = true;

    /**
     * -1 按照默认的方法达到gc效果
     * 大于0 按照数值延迟n帧gc检测
     * 0 会马上执行gc
     * */
    private static int update_n = -1;

    /// <summary>
    /// 重置
    /// 0 马上执行监测
    /// 大于0 延迟几帧执行
    /// </summary>
    /// <param name="n"></param>
    public static void runNow(int n = 0)
    {
        if (GameMain.Instance() == null)
        {
            return;
        }
        // n 0 does the full timed sweep and restarts all three periodic counters. n 1 only unloads
        // assets. Any other n arms the countdown: for example, runNow(3) makes the third following
        // startCheck call run the full sweep.
        if (n == 0)
        {
            WatchFun.start();
            LuaScriptMgr.Instance.LuaGC();
            Resources.UnloadUnusedAssets();
            System.GC.Collect();
            WatchFun.stop("gc1");
            check_n = 0;
            check_n2 = 0;
            check_n3 = 0;
            luagc_total++;
        }else if (n == 1)
        {
            WatchFun.start();
            Resources.UnloadUnusedAssets();
            WatchFun.stop("gc2");
            check_n = 0;
            check_n2 = 0;
            check_n3 = 0;
            luagc_total++;
        }else
        {
            update_n = n;
        }

        SandyDebug.profileLog("------gc------", n);
    }

    /// <summary>
    /// These count startCheck calls since the Lua GC, asset unload and .NET collection passes last
    /// ran or were reset.
    /// </summary>
    private static int check_n = 0;
    private static int check_n2 = 0;
    private static int check_n3 = 0;
    private static int update_n2 = -1;
    /// <summary>
    /// Counts runNow sweeps and every third resGC(false) unload; the periodic passes in startCheck
    /// do not add to it.
    /// </summary>
    public static int luagc_total = 0;

    private static int del = -1000;
    public static void startCheck()
    {
        if (SandyGame.isPause)
        {
            return;
        }
        if (!GameMain.InitLuased)
        {
            return;
        }
        if (gc_enabled)
        {
            // When the countdown reaches 0 it runs runNow(0) and skips the periodic checks for
            // that call. update_n then stays at 0, and the next call drops it to -1.
            if (update_n >= 0)
            {
                update_n--;
                if (update_n == 0)
                {
                    runNow(0);
                    return;
                }
            }
            check_n++;
            // At 30 this fires on the 271st call. With lua_Gc set, the Lua GC also waits for
            // checkCamEnabled to be false. The counter resets even if no GC ran, but not while
            // LuaScriptMgr.Instance is null.
            if (check_n > SandyEngConfig.targetFrameRate * 9)
            {
                if (LuaScriptMgr.Instance != null)
                {
                    if (lua_Gc)
                    {
                        if (!SandyCamera.checkCamEnabled())
                        {
                            if (lua_Gc3)
                            {
                                LuaScriptMgr.Instance.LuaGC();
                                SandyDebug.Log("gc startCheck");
                            }
                        }
                    }else
                    {
                        if (lua_Gc3)
                        {
                            LuaScriptMgr.Instance.LuaGC();
                            SandyDebug.Log("gc startCheck");
                        }
                    }
                    check_n = 0;
                }
            }

            check_n2++;
            // Fires after 540 calls at 30. With lua_Gc2 set, it retries every call until
            // getDeltaTimeFrame returns 0. resGC(true) always returns true, so the counter resets
            // even when the camera check skipped the unload.
            if (check_n2 > SandyEngConfig.targetFrameRate * 18)
            {
                if (lua_Gc2)
                {
                    del = SandyTimeUtils.getDeltaTimeFrame();
                    if (del == 0)
                    {
                        if (resGC(true))
                            check_n2 = 0;
                    }
                }else
                {
                    if (resGC(true))
                        check_n2 = 0;
                }

            }

            check_n3++;
            if (check_n3 > SandyEngConfig.targetFrameRate * 23)
            {
                System.GC.Collect();
                SandyDebug.Log("gc Collect");
                check_n3 = 0;
            }
            del = -1000;
        }
        
    }

    public static void gc1()
    {
        LuaScriptMgr.Instance.LuaGC();
    }

    public static void gc2()
    {
        System.GC.Collect();
    }

    public static void gc3()
    {
        Resources.UnloadUnusedAssets();
    }

    public static bool lua_Gc = true;
    public static bool lua_Gc2 = true;
    public static bool lua_Gc3 = true;

    /// <summary>
    /// With force, it unloads unless checkCamEnabled is true, and always returns true. Without
    /// force, only calls where the check is false count: update_n2 goes -1, 0, 1, 2, 3, so every
    /// third such call unloads, bumps luagc_total and resets to -1. Calls where the check is true
    /// return false and keep the count.
    /// </summary>
    public static bool resGC(bool force = false)
    {
        if (force)
        {
            if (!SandyCamera.checkCamEnabled())
            {
                Resources.UnloadUnusedAssets();
                SandyDebug.Log("gc UnloadUnusedAssets");
            }
                
            return true;
        }else
        {
            if (!SandyCamera.checkCamEnabled())
            {
                if (update_n2 == -1)
                {
                    update_n2 = 0;
                }
                if (update_n2 >= 0)
                {
                    update_n2++;
                    if (update_n2 >= 3)
                    {
                        update_n2 = -1;
                        Resources.UnloadUnusedAssets();
                        SandyDebug.Log("gc UnloadUnusedAssets");
                        luagc_total++;
                    }
                }

                return true;
            }
            return false;
        }
        
    }
}
