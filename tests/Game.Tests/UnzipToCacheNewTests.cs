/*
 * Builds zips in memory and runs UnzipToCacheNew's worker thread on them. The result comes back
 * through two message queues that are emptied here on the main thread. Entry paths become dotted
 * names without .lua, each mapped to a callable LuaFunction; a truncated zip goes to the error
 * queue instead.
 */
using System.Collections.Generic;
using System.IO;
using System.IO.Compression;
using System.Text;
using System.Threading;
using LuaInterface;
using UnityEngine;
using Xunit;

public class UnzipToCacheNewTests
{
    internal static byte[] zipOf(Dictionary<string, string> files)
    {
        MemoryStream ms = new MemoryStream();
        // leaveOpen keeps ms usable after the archive is disposed, and disposal writes the central
        // directory, so ToArray must come after the using block.
        using (ZipArchive zip = new ZipArchive(ms, ZipArchiveMode.Create, true))
        {
            foreach (KeyValuePair<string, string> file in files)
            {
                using (Stream s = zip.CreateEntry(file.Key).Open())
                {
                    byte[] bytes = Encoding.UTF8.GetBytes(file.Value);
                    s.Write(bytes, 0, bytes.Length);
                }
            }
        }
        return ms.ToArray();
    }

    // Starts the worker and drains both queues on this (the main) thread once it has ended.
    static void run(UnzipToCacheNew th)
    {
        th.startThread(th.unzip);
        // Polls every 10 ms for up to 500 rounds, about 5 s, until the worker clears its thread
        // field.
        for (int i = 0; i < 500 && th.thread != null; i++)
            Thread.Sleep(10);
        Assert.Null(th.thread);
        th.completeCall.Update();
        th.errorCall.Update();
    }

    [Fact]
    public void Every_entry_of_a_zip_becomes_a_LuaFunction_and_a_broken_zip_reports_an_error()
    {
        LuaScriptMgr mgr = new GameObject("UI Root").AddComponent<LuaScriptMgr>();
        mgr.Init();
        byte[] zip = zipOf(new Dictionary<string, string> {
            { "GameMain.lua", "return 'main'" },
            { "game/util.lua", "return 1 + 4" },
        });

        Dictionary<string, LuaFunction> chunks = null;
        object error = null;
        UnzipToCacheNew th = new UnzipToCacheNew();
        th.streamBytes = zip;
        th.completeCall = new RequestMessageQueue(this);
        th.completeCall.queueFun = (f, d) => chunks = d as Dictionary<string, LuaFunction>;
        th.errorCall = new RequestMessageQueue(this);
        th.errorCall.queueFun = (f, d) => error = d;
        run(th);
        Assert.Null(error);
        // game/util.lua becomes game.util, and ordinal sorting fixes the order of the keys.
        Assert.Equal(new[] { "GameMain", "game.util" }, new SortedSet<string>(chunks.Keys, System.StringComparer.Ordinal));
        Assert.Equal("main", chunks["GameMain"].Call()[0]);
        // Convert.ToInt64 accepts whichever numeric type Lua's 5 comes back as.
        Assert.Equal(5L, System.Convert.ToInt64(chunks["game.util"].Call()[0]));

        UnzipToCacheNew broken = new UnzipToCacheNew();
        // The first third of the bytes lacks the central directory at the end of the zip, so
        // reading fails. chunks is reset so the check can show that the complete callback did not
        // run.
        broken.streamBytes = zip[..(zip.Length / 3)];
        broken.completeCall = th.completeCall;
        broken.errorCall = th.errorCall;
        chunks = null;
        run(broken);
        Assert.Null(chunks);
        Assert.IsAssignableFrom<System.Exception>(error);

        Object.Destroy(mgr.gameObject);
        PlayerHost.Frame();
    }
}
