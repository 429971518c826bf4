/*
 * Exercises shared core helpers against the running game host: string splitting through a shared
 * static buffer, Lua bindings for the string and tool helpers, the threaded log writer,
 * frame-counted Lua and CLR collection, and the lua.zip cache loader. Time advances only through
 * PlayerHost.Frame. Several tests first boot the game through startPlayer, then reset static state
 * such as the WriteLog flag, the ThreadManager and SandyCore globals before checking behaviour.
 * Globals a test changes, such as the frame rate or the loader flag, are put back and its
 * temporary folder deleted before it returns.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.IO.Compression;
using System.Reflection;
using System.Text;
using System.Threading;
using LuaInterface;
using UnityEngine;
using Xunit;

// Core utilities: text helpers, log files, GC scheduling, the worker threads and the Lua cache.
public class CoreUtilsTests
{
    /// <summary>
    /// Gives each test its own empty folder under the system temp path; the GUID in "N" format is
    /// 32 hex digits with no hyphens, so runs do not share a path.
    /// </summary>
    static string tempDir()
    {
        string dir = Path.Combine(Path.GetTempPath(), "core-" + Guid.NewGuid().ToString("N"));
        Directory.CreateDirectory(dir);
        return dir;
    }

    static void waitFor(Func<bool> done)
    {
        // Polls up to 500 times, 10 ms apart, about five seconds plus frame time; each pass also
        // runs a frame so work finished on the main loop can progress while the condition is
        // awaited.
        for (int i = 0; i < 500 && !done(); i++)
        {
            Thread.Sleep(10);
            PlayerHost.Frame();
        }
        // Checked once more after the loop, so a condition that never came true fails the test
        // here.
        Assert.True(done());
    }

    // The Player's start up to GameMain; it quits at its frame limit (ThreadManager closed, Lua state gone).
    static string startPlayer()
    {
        string dir = tempDir();
        // Points the data and persistent folders into the temp directory so whatever the run
        // writes stays with this test.
        Program.Main(new[] { "--frames", "30", "--realtime", "false", "--data", dir + "/Data", "--persistent", dir + "/Persistent" });
        // Cleared after Main returns so the quit left by the frame limit does not carry into the
        // frames the test drives itself.
        PlayerHost.quitRequested = false;
        Assert.NotNull(GameMain.Instance());
        return dir;
    }

    [Fact]
    public void String_separators_split_at_the_end_of_the_string_like_the_char_forms()
    {
        // Split writes its pieces into StringSplitter.buffer and returns the count, so the buffer
        // must exist first; only the first count entries belong to the call, which is why the
        // asserts slice it.
        StringSplitter.init();
        // A trailing separator yields an empty last piece: "x=>y=>" gives x, y and "" for a count
        // of 3.
        Assert.Equal(3, StringSplitter.Split("x=>y=>", "=>"));
        Assert.Equal(new[] { "x", "y", "" }, StringSplitter.buffer[..3]);
        Assert.Equal(3, StringSplitter.SafeSplit("x=>y=>", "=>"));
        Assert.Equal("", StringSplitter.buffer[2]);
        Assert.Equal(3, StringSplitter.Split("x=>y=>", "=>", StringSplitOptions.None));
        // RemoveEmptyEntries drops that trailing empty piece, leaving x and y.
        Assert.Equal(2, StringSplitter.SafeSplit("x=>y=>", "=>", StringSplitOptions.RemoveEmptyEntries));
        Assert.Equal(new[] { "x", "y" }, StringSplitter.buffer[..2]);
        // A string that is only the separator gives two empty pieces; one without it comes back
        // whole as one piece.
        Assert.Equal(2, StringSplitter.Split("=>", "=>"));
        Assert.Equal(1, StringSplitter.Split("ab", "=>"));
        Assert.Equal("ab", StringSplitter.buffer[0]);

        // StringUtils.split's SafeSplit trims the shared buffer; a later Split with more pieces still fits.
        Assert.Equal(2, StringUtils.split("a,b", ',').Length);
        Assert.Equal(3, StringSplitter.Split("a,b,c", ','));
    }

    [Fact]
    public void Lua_reaches_the_split_emoji_chinese_and_base64_helpers()
    {
        LuaScriptMgr mgr = new GameObject("UI Root").AddComponent<LuaScriptMgr>();
        mgr.Init();
        LuaState L = mgr.getLuaStateNew();
        // BeginModule with null opens the global table, so the two Register calls expose
        // StringUtils and ToolUtils as Lua globals.
        L.BeginModule(null);
        StringUtilsWrap.Register(L);
        ToolUtilsWrap.Register(L);
        L.EndModule();
        StringSplitter.init();

        // string.byte(',') passes the separator as its character code, and the empty piece between
        // the two commas is kept, giving four strings back as a string array.
        string[] parts = mgr.DoString("return StringUtils.split('a,b,,c', string.byte(','))", "t")[0] as string[];
        Assert.Equal(new[] { "a", "b", "", "c" }, parts);
        Assert.Equal(true, mgr.DoString("return StringUtils.isChinaChar('ab中')", "t")[0]);
        Assert.Equal(false, mgr.DoString("return StringUtils.isChinaChar('abc')", "t")[0]);
        Assert.Equal(true, mgr.DoString("return StringUtils.containsEmoji('hi \\u{1F600}')", "t")[0]);
        Assert.Equal(false, mgr.DoString("return StringUtils.containsEmoji('hi')", "t")[0]);
        // The expected value is Base64 of the UTF-8 bytes, so the Lua string reaches base64Encode
        // as UTF-8, the Chinese character included.
        Assert.Equal(Convert.ToBase64String(Encoding.UTF8.GetBytes("中a")), mgr.DoString("return ToolUtils.base64Encode('中a')", "t")[0]);

        UnityEngine.Object.Destroy(mgr.gameObject);
        PlayerHost.Frame();
    }

    [Fact]
    public void Log_files_are_made_and_filled_by_the_log_threads_and_a_logged_error_raises_gameErrorEvent()
    {
        string dir = startPlayer();
        string cache = dir + "/Persistent";
        // GameMain.initApp runs ThreadManager.init and WriteLog.run, which works once per process:
        // both run again here for this start's cache, whatever an earlier test left.
        File.WriteAllText(cache + "/outLog.txt", "old run");
        // Clears the private running flag through reflection so the run call below is not skipped.
        typeof(WriteLog).GetField("running", BindingFlags.NonPublic | BindingFlags.Static).SetValue(null, false);
        // Closed before init so the log threads restart against this start's cache folder.
        ThreadManager.Instance().close();
        ThreadManager.Instance().init();
        WriteLog.run();
        // Both files come back empty, so run truncated the "old run" content rather than appending
        // to it.
        Assert.Equal("", File.ReadAllText(cache + "/outLog.txt"));
        Assert.Equal("", File.ReadAllText(cache + "/outWarning.txt"));
        WriteLog.writeLog("first line");
        WriteLog.writeLog("second line");
        WriteLog.Log3("a warning");
        // The log threads write asynchronously; once the last line is present the file holds
        // exactly one line per writeLog call, in call order, and Log3 went to outWarning.txt
        // instead.
        waitFor(() => File.ReadAllText(cache + "/outLog.txt").Contains("second line"));
        Assert.Equal(new[] { "first line", "second line" }, File.ReadAllLines(cache + "/outLog.txt"));
        waitFor(() => File.ReadAllText(cache + "/outWarning.txt").Contains("a warning"));

        SandyEvent error = null;
        // The third argument is the listener's domain, which removeAllAppEventByDomain uses at the
        // end to drop it.
        SandyCore.game.addEventListener(SandyEventEnum.gameErrorEvent, e => error = e, "CoreUtilsTests");
        WriteLog.registerLogCallback(true);
        Debug.LogError("boom");
        // Checked right after the call with no wait, so the callback raises gameErrorEvent
        // synchronously with the message in data2.
        Assert.Equal("boom", error.data2);

        WriteLog.unRegisterLogCallback();
        SandyCore.game.removeAllAppEventByDomain("CoreUtilsTests");
        ThreadManager.Instance().close();
        Directory.Delete(dir, true);
    }

    [Fact]
    public void GC_runNow_and_the_frame_counted_checks_call_the_Lua_and_CLR_collectors()
    {
        string dir = startPlayer();
        LuaScriptMgr mgr = LuaScriptMgr.Instance;
        mgr.Init();
        // With Lua's automatic collector stopped, the heap shrinks only when the code under test
        // collects, so each drop can be credited to it.
        mgr.DoString("collectgarbage('stop')", "gc");
        Func<double> luaKB = () => Convert.ToDouble(mgr.DoString("return collectgarbage('count')", "gc")[0]);
        // Allocates 20,000 small tables that are garbage at once, so a collection frees more than
        // the 500 KB margin the asserts check.
        Action garbage = () => mgr.DoString("for i = 1, 20000 do local t = { i } end", "gc");

        garbage();
        double kb = luaKB();
        int gen2 = System.GC.CollectionCount(2);
        // runNow(0) collects at once: the Lua count must fall by over 500 KB and the CLR gen-2
        // count must rise.
        GC.runNow(0);
        Assert.True(luaKB() < kb - 500);
        Assert.True(System.GC.CollectionCount(2) > gen2);

        // At 1 fps Lua is collected after 10 frames and the CLR after 24 (SandyGame.Update -> GC.startCheck).
        int fps = SandyEngConfig.targetFrameRate;
        SandyEngConfig.targetFrameRate = 1;
        GameMain.InitLuased = true;
        garbage();
        kb = luaKB();
        gen2 = System.GC.CollectionCount(2);
        // Nine frames are one short of the Lua threshold of 10, so the heap is still within 500 KB
        // of its size; the tenth frame collects it.
        for (int i = 0; i < 9; i++)
            PlayerHost.Frame();
        Assert.True(luaKB() > kb - 500);
        PlayerHost.Frame();
        Assert.True(luaKB() < kb - 500);
        // 14 more frames bring the total to 24, the CLR threshold at 1 fps.
        for (int i = 0; i < 14; i++)
            PlayerHost.Frame();
        Assert.True(System.GC.CollectionCount(2) > gen2);

        GameMain.InitLuased = false;
        SandyEngConfig.targetFrameRate = fps;
        mgr.Destroy();
        Directory.Delete(dir, true);
    }

    // As Loading1.cacheLuaZip loads lua.zip: the release path (a PC simulating the phone), read
    // whole, then unpacked by ThreadManager's unzip into compiled chunks (new loader) or bytes (old).
    static object loadLuaZip(string url)
    {
        ResTempData done = null;
        SandyLoader loader = new SandyLoader();
        // The completion event carries the ResTempData in data; the captured value doubles as the
        // flag waitFor polls.
        loader.addEventListener(SandyEventEnum.onCompleteEvent, e => done = (ResTempData)e.data);
        ResTempData data = SandyUITools.createDeleteData();
        data.url = url;
        data.unziptoCache = true;
        data.Password = sandyComm.secretKey;
        loader.load(data);
        waitFor(() => done != null);
        // done.data is the unpacked cache, a dictionary whose value type follows
        // SandyCore.httpVersion.new_lua_loader, so callers cast it.
        return done.data;
    }

    [Fact]
    public void A_lua_zip_loaded_to_the_cache_becomes_modules_that_require_finds()
    {
        string dir = tempDir();
        LuaScriptMgr mgr = new GameObject("UI Root").AddComponent<LuaScriptMgr>();
        mgr.Init();
        bool wasInited = SandyCore.inited;
        SandyCore.inited = true;
        PackConfig.GetInstance().is_Simulate_Mobile = true;
        StringSplitter.init();
        ResManager.init();
        SandyCore.game = null;
        GameObject game = new GameObject("game");
        game.AddComponent<SandyGame>();
        // GameMain.lua requires game.util, so loading GameMain also exercises lookup of a nested
        // module.
        File.WriteAllBytes(dir + "/lua.zip", UnzipToCacheNewTests.zipOf(new Dictionary<string, string> {
            { "GameMain.lua", "GameMain = { util = require 'game.util' }\nreturn GameMain" },
            { "game/util.lua", "return { twice = function(x) return x * 2 end }" },
        }));

        SandyLuaInit.luacacheNew = loadLuaZip(dir + "/lua.zip") as Dictionary<string, LuaFunction>;
        // Keys drop .lua and turn the folder slash into a dot, so game/util.lua becomes game.util;
        // ordinal sorting makes the check independent of dictionary order.
        Assert.Equal(new[] { "GameMain", "game.util" }, new SortedSet<string>(SandyLuaInit.luacacheNew.Keys, StringComparer.Ordinal));
        SandyLuaInit.Instance.RegisterFunc();
        mgr.DoString("require 'GameMain'", "GameMain");
        // Lua numbers may come back as double, so Convert.ToInt64 lets 21 doubled compare with
        // 42L.
        Assert.Equal(42L, Convert.ToInt64(mgr.DoString("return GameMain.util.twice(21)", "t")[0]));

        // With the old loader the same zip unpacks to raw UTF-8 source bytes instead of compiled
        // functions.
        SandyCore.httpVersion.new_lua_loader = false;
        ResManager.removeByScene(SandySceneEnum.scene70);
        SandyLuaInit.luacacheNew = new Dictionary<string, LuaFunction>();
        SandyLuaInit.luacache = loadLuaZip(dir + "/lua.zip") as Dictionary<string, byte[]>;
        Assert.Equal("return { twice = function(x) return x * 2 end }", Encoding.UTF8.GetString(SandyLuaInit.luacache["game.util"]));
        // game.util is still in package.loaded from the first half, so it is removed to make
        // require go through the byte cache.
        mgr.DoString("package.loaded['game.util'] = nil", "t");
        SandyLuaInit.Instance.RegisterFunc();
        Assert.Equal(8L, Convert.ToInt64(mgr.DoString("return require('game.util').twice(4)", "t")[0]));

        SandyCore.httpVersion.new_lua_loader = true;
        SandyLuaInit.luacache = new Dictionary<string, byte[]>();
        PackConfig.GetInstance().is_Simulate_Mobile = false;
        SandyCore.inited = wasInited;
        ResManager.removeByScene(SandySceneEnum.scene70);
        UnityEngine.Object.Destroy(game);
        SandyCore.game = null;
        UnityEngine.Object.Destroy(mgr.gameObject);
        PlayerHost.Frame();
        Directory.Delete(dir, true);
    }
}
