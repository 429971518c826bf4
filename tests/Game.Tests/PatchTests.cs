/*
 * Checks patch downloading at two levels. The start tests run the Player in a child process
 * through PlayerRun, then check the order of its printed lines and the files left under
 * Persistent. The other tests call SandyLoadPKGManager, UpdateVerControl and the Lua HTTP wraps in
 * process against an HttpStandIn on a loopback port, pumping PlayerHost frames with runFrames
 * until the awaited event arrives. The helpers build .pkg bytes, CRC32 and MD5 strings and
 * ResTempData requests, and record the manager's events as names with an optional error code. Each
 * test deletes its folder when it ends.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;
using System.Threading;
using UnityEngine;
using Object = UnityEngine.Object;
using Xunit;

// Patch packages, their downloaders and the HTTP calls for Lua, against HttpStandIn on a free loopback port.
public class PatchTests
{
    static string tempDir()
    {
        StringSplitter.init(); // as GameMain.Awake does; the downloaders' name helpers need it
        // A GUID-named folder under the system temp path keeps each test's files apart.
        string dir = Path.Combine(Path.GetTempPath(), "patch-" + Guid.NewGuid().ToString("N"));
        Directory.CreateDirectory(dir);
        return dir;
    }

    /// <summary>A .pkg in the format UpdateVerControl reads.</summary>
    static byte[] pkg(params string[] pathAndText)
    {
        // The header opens with "pkg" and the entry count, Length / 2 because arguments come as
        // path, text pairs.
        StringBuilder head = new StringBuilder("pkg " + pathAndText.Length / 2 + "\n");
        StringBuilder body = new StringBuilder();
        for (int i = 0; i < pathAndText.Length; i += 2)
        {
            // Each header line is the body's UTF-8 byte count, a space and the path: pkg("a.lua",
            // "A = 1", "res/b.txt", "old") gives "pkg 2\n5 a.lua\n3 res/b.txt\nA = 1old".
            head.Append(Encoding.UTF8.GetByteCount(pathAndText[i + 1])).Append(' ').Append(pathAndText[i]).Append('\n');
            // Bodies follow the header back to back in header order, so each file's offset into
            // the body is the sum of the sizes listed before it.
            body.Append(pathAndText[i + 1]);
        }
        return Encoding.UTF8.GetBytes(head.ToString() + body);
    }

    static string crc(byte[] bytes)
    {
        // The downloads below accept this Final string as ResTempData.crc, as the successful loads
        // show.
        ElviLix.CRC32 c = new ElviLix.CRC32();
        c.Update(bytes, bytes.Length);
        return c.Final();
    }

    static bool runFrames(Func<bool> done, int ms = 10000)
    {
        System.Diagnostics.Stopwatch sw = System.Diagnostics.Stopwatch.StartNew();
        // Frames are pumped every 5 ms until done holds or ms elapse, since the downloads and HTTP
        // calls complete over later frames.
        while (!done() && sw.ElapsedMilliseconds < ms)
        {
            PlayerHost.Frame();
            Thread.Sleep(5);
        }
        // done is checked once more, so a condition met right at the deadline still counts.
        return done();
    }

    /// <summary>Records the names of the events a SandyLoadPKGManager sends, in order.</summary>
    static List<string> listen(SandyLoadPKGManager m)
    {
        List<string> seen = new List<string>();
        foreach (string name in new[] { SandyEventEnum.onProgressEvent, SandyEventEnum.onCompleteEvent, SandyEventEnum.onErrorEvent,
            SandyEventEnum.startCrcCheckEvent, SandyEventEnum.onCheckCrcProgressEvent, SandyEventEnum.OnDownloadCompleteEvent })
        {
            // When data3 is an int it is appended, so an error reads as onErrorEvent:<code> and
            // can be matched exactly against ErrorEnum values.
            m.addEventListener(name, e => seen.Add(e.name + (e.data3 is int ? ":" + e.data3 : "")));
        }
        return seen;
    }

    static ResTempData pkgData(string url, string clientURL, string crc)
    {
        ResTempData d = SandyUITools.createDeleteData();
        d.url = url;
        d.clientURL = clientURL;
        d.crc = crc;
        d.checkURLBool = false;
        return d;
    }

    static string md5(string file)
    {
        // BitConverter gives upper-case hex pairs joined by dashes; dropping the dashes leaves the
        // 32-character string that expansionBuild writes into version.xml.
        using (System.Security.Cryptography.MD5 m = System.Security.Cryptography.MD5.Create())
            return BitConverter.ToString(m.ComputeHash(File.ReadAllBytes(file))).Replace("-", "");
    }

    // The start in a child process (PlayerRun): these need the real build (dotnet test).

    [Fact]
    public void The_start_downloads_the_patch_applies_it_over_lua_zip_and_a_second_start_checks_it_and_downloads_nothing()
    {
        using (PlayerRun run = new PlayerRun())
        {
            // lua.zip is rebuilt holding just GameMain, which logs the version that
            // require('PatchInfo') reports.
            run.phoneBuild("GameMain.lua", "GameMain = {}\nfunction GameMain.Start(main) UnityEngine.Debug.Log('PatchInfo.version ' .. require('PatchInfo').version) end\n");
            string first = run.Run(300);
            StartTests.inOrder(first, "downNewRes 0 http://" + run.mirror + "/res/1.0.0/0_1.pkg", "PatchInfo.version 1");
            Assert.True(File.Exists(run.persistent + "/update/1.0.0/0_1.pkg"));
            // No .tmp left means the download finished and was moved to its final name.
            Assert.False(File.Exists(run.persistent + "/update/1.0.0/0_1.pkg.tmp"));
            // The local version.xml records patch version 1 once the patch is applied.
            Assert.Contains("res_v=\"1\"", File.ReadAllText(run.persistent + "/config/version.xml"));

            // The second start checks the cached package against Patches.xml (func_open 68 and 76: PkgCrcQueue) and
            // downloads nothing: the server no longer has the package.
            File.Delete(run.dir + "/www/res/1.0.0/0_1.pkg");
            run.edit(run.clientConf, s => s.Replace("\"func_open\": \"\"", "\"func_open\": \"68,76\""));
            string second = run.Run(300);
            // With the package gone from www any download would fail, so no download line plus the
            // version line shows that the cached package was used.
            Assert.DoesNotContain("downNewRes", second);
            Assert.Contains("PatchInfo.version 1", second);
        }
    }

    [Fact]
    public void A_patch_failing_its_CRC_is_deleted_and_the_retry_window_opens()
    {
        using (PlayerRun run = new PlayerRun())
        {
            // The appended text changes the served bytes, so their CRC no longer matches the one
            // listed for the patch.
            File.AppendAllText(run.dir + "/www/res/1.0.0/0_1.pkg", "-- not the listed file\n");
            string output = run.Run(300);
            // The CRC failure is logged first, then the downloader's error code.
            StartTests.inOrder(output, "downNewRes 0", "crc error", "download pkg error_crc_code");
            Assert.False(File.Exists(run.persistent + "/update/1.0.0/0_1.pkg"));
            // GameMain.Start never runs, since the start stops at the retry window.
            Assert.DoesNotContain("GameMain.Start", output);
        }
    }

    [Fact]
    public void A_failed_patch_download_switches_to_the_next_CDN_line_and_retries()
    {
        using (PlayerRun run = new PlayerRun())
        {
            run.edit(run.clientConf, s => s.Replace("line1$" + run.mirror, "line1$127.0.0.1:1"));
            string output = run.Run(300);
            StartTests.inOrder(output, "downNewRes 0 http://127.0.0.1:1/res/1.0.0/0_1.pkg", "download pkg error_head_code",
                "forceChangeDomain cdn_index :  1", "downNewRes 1 http://" + run.mirror + "/res/1.0.0/0_1.pkg", "GameMain.Start GameMain");
            Assert.True(File.Exists(run.persistent + "/update/1.0.0/0_1.pkg"));
        }
    }

    [Fact]
    public void The_server_list_is_unzipped_for_Lua_and_without_it_Lua_finds_the_error_flag()
    {
        // The chunk logs, in one line, the server list text Lua sees and
        // SandyLuaIO.loadServerListError.
        string lua = "GameMain = {}\nfunction GameMain.Start(main) UnityEngine.Debug.Log('server list [' .. SandyServices.serverListStr .. '] ' .. SandyLuaIO.loadServerListError) end\n";
        using (PlayerRun run = new PlayerRun())
        {
            File.WriteAllText(run.dir + "/Data/Lua/GameMain.lua", lua);
            string output = run.Run(300);
            // With the files served, the logged list equals server_list.json and the flag reads 2;
            // a copy is also saved under Persistent.
            Assert.Contains("server list [" + File.ReadAllText(run.dir + "/www/version/sandy/client/1/1/server_list.json") + "] 2", output);
            Assert.True(File.Exists(run.persistent + "/server_list.json"));
        }
        using (PlayerRun run = new PlayerRun())
        {
            File.WriteAllText(run.dir + "/Data/Lua/GameMain.lua", lua);
            File.Delete(run.dir + "/www/version/sandy/client/1/1/server_list.zip");
            File.Delete(run.dir + "/www/version/sandy/client/1/1/server_list.json");
            string output = run.Run(300);
            // With both files gone, the zip is requested first, then the json, and Lua sees an
            // empty list with the flag at 3.
            StartTests.inOrder(output, "/server_list.zip?", "/server_list.json?", "server list [] 3");
        }
    }

    /// <summary>
    /// An international iOS build in EXP mode: Loading1 hands over to Loading4 (one pack) or Loading5 (two). A phone
    /// fetches clientConf over https, which the stand-in server does not serve, so this build reads its config, patch
    /// list and server list from its own Resources (PackConfig.is_Read_Config_From_Local); the packs and the patch
    /// still come from the CDN line.
    /// </summary>
    static PlayerRun expansionBuild(bool twoPacks)
    {
        PlayerRun run = new PlayerRun();
        // The two checkIsExist results show which pack's files got mounted: res/exp for the single
        // pack, res/patch for the second of two.
        run.phoneBuild("GameMain.lua", "GameMain = {}\nfunction GameMain.Start(main) UnityEngine.Debug.Log('pack files ' .. tostring(UpdateVerControl.checkIsExist('res/exp/readme.txt')) .. ' ' .. tostring(UpdateVerControl.checkIsExist('res/patch/readme.txt'))) end\n");
        string data = run.dir + "/Data/Resources/";
        // These flags put the Player on the iOS expansion path; isTwoExp chooses between one pack
        // and two.
        File.WriteAllText(data + "PackConfig.asset.json", "{\"is_Simulate_Mobile\": true, \"is_Read_Config_From_Local\": true, \"is_International\": true, "
            + "\"n_Pack_Mode\": \"iOS_EXP\", \"isTwoExp\": " + (twoPacks ? "true" : "false") + "}");
        File.Copy(run.clientConf, data + "config/clientConf.json");
        File.Copy(run.dir + "/www/res/1.0.0/Patches.xml", data + "config/Patches.xml");
        File.Copy(run.dir + "/www/version/sandy/client/1/1/server_list.json", data + "config/server_list.json");
        string res = run.dir + "/www/res/1.0.0/";
        // Each pack is declared with size 1 and the MD5 of the served file, which the downloaded
        // packs are checked against.
        run.config(xml => xml.Replace("<AppConfig ", "<AppConfig pkgSize=\"1\" pkgCrc=\"" + md5(res + "exp.pkg") + "\" pkgSize_obb_main=\"1\" pkgCrc_obb_main=\"" + md5(res + "main.pkg")
            + "\" pkgSize_obb_patch=\"1\" pkgCrc_obb_patch=\"" + md5(res + "patch.pkg") + "\" "));
        // The caller disposes the run, which stops its server and deletes its folder.
        return run;
    }

    [Fact]
    public void Loading4_downloads_the_expansion_pack_checks_its_MD5_and_goes_on_to_the_patches()
    {
        using (PlayerRun run = expansionBuild(false))
        {
            string output = run.Run(300, "--platform", "IPhonePlayer");
            // The expansion pack is fetched with a ?v= query before the patch; the single pack
            // then has its res/exp file and no res/patch one.
            StartTests.inOrder(output, "downNewRes 0 http://" + run.mirror + "/res/1.0.0/exp.pkg?v=", "downNewRes 0 http://" + run.mirror + "/res/1.0.0/0_1.pkg",
                "pack files true false");
            // version.xml records that the pack passed its MD5 check.
            Assert.Contains("exp_crc_checked=\"1\"", File.ReadAllText(run.persistent + "/config/version.xml"));
        }
    }

    [Fact]
    public void Loading5_downloads_main_pkg_then_patch_pkg_and_goes_on_to_the_patches()
    {
        using (PlayerRun run = expansionBuild(true))
        {
            string output = run.Run(300, "--platform", "IPhonePlayer");
            // With two packs, main.pkg is fetched before patch.pkg, and both come before the patch
            // download.
            StartTests.inOrder(output, "/res/1.0.0/main.pkg?v=", "/res/1.0.0/patch.pkg?v=", "downNewRes 0 http://" + run.mirror + "/res/1.0.0/0_1.pkg");
            Assert.True(File.Exists(run.persistent + "/exp/1.0.0/main.pkg"));
            Assert.True(File.Exists(run.persistent + "/exp/1.0.0/patch.pkg"));
            // Here the res/patch readme is mounted and the res/exp one is not.
            Assert.Contains("pack files false true", output);
        }
    }

    [Fact]
    public void SandyHttp_and_SandyHttp2_hand_answers_and_errors_to_their_Lua_listeners()
    {
        string dir = tempDir();
        Directory.CreateDirectory(dir + "/www/api");
        File.WriteAllText(dir + "/www/api/answer.json", "{\"ok\":1}");
        HttpStandIn server = new HttpStandIn(dir + "/www", 0);
        server.Start();
        // PlayerHost paths are global, so the previous ones are kept and restored in finally.
        string[] paths = { Application.dataPath, Application.streamingAssetsPath, Application.persistentDataPath };
        PlayerHost.SetPaths(dir, dir + "/StreamingAssets", dir + "/Persistent");
        LuaScriptMgr mgr = new GameObject("UI Root").AddComponent<LuaScriptMgr>();
        try
        {
            LuaScriptMgr.Instance.Init();
            LuaInterface.LuaState L = mgr.getLuaStateNew();
            L.BeginModule(null);
            // These four wraps give the chunk below the events, the base class and both HTTP
            // clients that it calls.
            SandyEventWrap.Register(L);
            RalreLinMonoBehaviourWrap.Register(L);
            SandyHttpWrap.Register(L);
            SandyHttp2Wrap.Register(L);
            L.EndModule();
            // The game's Lua receives C# events through LuaDataProxy.callFunc_eventCallback(listener id, event).
            mgr.DoString(@"
                got = {}
                LuaDataProxy = { callFunc_eventCallback = function(id, evt) got[evt.data2] = id .. '|' .. tostring(evt.data) end }
                function listen(h, key)
                    h.key = key
                    h:addEventListener('onCompleteEvent', 1, '')
                    h:addEventListener('onErrorEvent', 2, '')
                    return h
                end
                function run(url, dead)
                    local p = listen(SandyHttp.New(), 'post')
                    p:AddField('score', '10')
                    p:post(url)
                    listen(SandyHttp.New(), 'thread'):sendPostByThread(dead)
                    listen(SandyHttp2.New(), 'get'):gett(url)
                    local j = listen(SandyHttp2.New(), 'json')
                    j.isJson = true
                    j:AddField('name', 'x')
                    j:post(url)
                    listen(SandyHttp2.New(), 'deadget'):gett(dead)
                end
                function result(key) return got[key] end", "http");
            // The second URL, port 1 on loopback, is the failing one: the threaded post and the
            // last get use it.
            mgr.CallLuaFunction("run", "http://127.0.0.1:" + server.Port + "/api/answer.json", "http://127.0.0.1:1/none");
            Func<string, string> result = key => (string)mgr.CallLuaFunction("result", key)[0];
            // All five requests are awaited, failures included, since each one reports through one
            // of its two listeners.
            Assert.True(runFrames(() => new[] { "post", "thread", "get", "json", "deadget" }.All(k => result(k) != null)));
            // Completion (id 1) hands Lua the body of answer.json unchanged.
            Assert.Equal("1|{\"ok\":1}", result("post"));
            Assert.Equal("1|{\"ok\":1}", result("get"));
            Assert.Equal("1|{\"ok\":1}", result("json"));
            // A failed request reports through id 2; only the listener id is checked.
            Assert.StartsWith("2|", result("thread"));
            Assert.StartsWith("2|", result("deadget"));
            lock (server.Posts)
            {
                // SandyHttp sends its fields form-encoded.
                Assert.Contains(server.Posts, p => p.body == "score=10");
                // SandyHttp2 with isJson set sends its fields as a JSON object.
                Assert.Contains(server.Posts, p => p.body == "{\"name\":\"x\"}");
            }
        }
        finally
        {
            // Teardown also runs after a failed assertion: the manager goes first, a frame
            // completes its destruction, then paths, server and folder.
            Object.Destroy(mgr.gameObject);
            PlayerHost.Frame();
            PlayerHost.SetPaths(paths[0], paths[1], paths[2]);
            server.Stop();
            Directory.Delete(dir, true);
        }
    }

    [Fact]
    public void Pkg_files_are_served_from_the_newest_package_and_a_cut_package_is_refused()
    {
        string dir = tempDir();
        // 1.pkg holds two files; 2.pkg, parsed after it, replaces res/b.txt.
        File.WriteAllBytes(dir + "/1.pkg", pkg("a.lua", "A = 1", "res/b.txt", "old"));
        File.WriteAllBytes(dir + "/2.pkg", pkg("res/b.txt", "new!"));
        byte[] cut = pkg("res/c.txt", "0123456789");
        // Cutting the last byte leaves a header that promises more body than the file holds.
        File.WriteAllBytes(dir + "/3.pkg", new ArraySegment<byte>(cut, 0, cut.Length - 1).ToArray());
        try
        {
            // The result is the number of files registered: 2 for 1.pkg, 1 for 2.pkg.
            Assert.Equal(2, UpdateVerControl.parser(new FileInfo(dir + "/1.pkg"), false, false));
            Assert.Equal(1, UpdateVerControl.parserPath(dir + "/2.pkg", false, false));
            // The cut package gives -1, and none of its files is registered.
            Assert.Equal(-1, UpdateVerControl.parserPath(dir + "/3.pkg"));
            Assert.False(UpdateVerControl.checkIsExist("res/c.txt"));

            // res/b.txt now resolves to 2.pkg's copy; read2 loads its bytes into fileBy.
            UpdateVerFile b = UpdateVerControl.getFile("res/b.txt");
            b.read2();
            Assert.Equal("new!", Encoding.UTF8.GetString(b.fileBy));
            Assert.Equal(Path.GetFullPath(dir + "/2.pkg"), b.updateFile);
            UpdateVerFile a = UpdateVerControl.getFile("a.lua");
            Assert.True(a.isLua());
            Assert.Equal("A = 1", a.getLuaStr());
            Assert.Equal(a.index + 1, b.index);

            // Removing 2.pkg drops res/b.txt altogether; 1.pkg's older copy does not come back.
            UpdateVerControl.removePkg(dir + "/2.pkg");
            Assert.False(UpdateVerControl.checkIsExist("res/b.txt"));
        }
        finally
        {
            UpdateVerControl.removePkg(dir + "/1.pkg");
            // UpdateVerControl is used through static calls, so this test's package is removed and
            // everything closed before the folder is deleted.
            UpdateVerControl.closeAll();
            Directory.Delete(dir, true);
        }
    }

    [Fact]
    public void UpdateManager_resumes_a_partial_download_with_a_Range_request_and_checks_the_CRC()
    {
        string dir = tempDir();
        // 3000 'p' plus "end" makes 3003 bytes on the server.
        byte[] content = Encoding.UTF8.GetBytes(new string('p', 3000) + "end");
        Directory.CreateDirectory(dir + "/www/res");
        File.WriteAllBytes(dir + "/www/res/1.pkg", content);
        // The part already downloaded differs from the server's first 1000 bytes: only a download that asks for the
        // rest (bytes=1000-) ends with the CRC given here.
        byte[] expected = new byte[content.Length];
        Array.Copy(content, expected, content.Length);
        for (int i = 0; i < 1000; i++) expected[i] = (byte)'q';
        string local = dir + "/cache/update/1.pkg";
        Directory.CreateDirectory(dir + "/cache/update");
        // The .tmp holds 1000 'q' bytes; appending the server's bytes 1000 to 3002 gives 1000 'q',
        // 2000 'p' and "end", which is exactly expected.
        File.WriteAllBytes(local + ".tmp", new ArraySegment<byte>(expected, 0, 1000).ToArray());
        HttpStandIn server = new HttpStandIn(dir + "/www", 0);
        server.Start();
        SandyLoadPKGManager m = new SandyLoadPKGManager();
        List<string> seen = listen(m);
        try
        {
            string url = "http://127.0.0.1:" + server.Port + "/res/1.pkg";
            m.load(pkgData(url, local, crc(expected)));
            Assert.True(runFrames(() => seen.Contains(SandyEventEnum.onCompleteEvent)));
            Assert.Equal(expected, File.ReadAllBytes(local));
            // On completion the file has its final name and no .tmp is left.
            Assert.False(File.Exists(local + ".tmp"));
            Assert.DoesNotContain(SandyEventEnum.onErrorEvent + ":" + ErrorEnum.error_crc_code, seen);

            // A wrong CRC: the file goes and the error says so.
            seen.Clear();
            File.Delete(local);
            // This CRC does not match the downloaded bytes.
            m.load(pkgData(url, local, "00000000"));
            // The wait ends when the latest event is an error; then the code must be
            // error_crc_code and the file must be gone.
            Assert.True(runFrames(() => seen.Count > 0 && seen[seen.Count - 1].StartsWith(SandyEventEnum.onErrorEvent)));
            Assert.Contains(SandyEventEnum.onErrorEvent + ":" + ErrorEnum.error_crc_code, seen);
            Assert.False(File.Exists(local));
        }
        finally
        {
            m.shutDown();
            server.Stop();
            Directory.Delete(dir, true);
        }
    }

    [Fact]
    public void XCurlDownloader_downloads_checks_the_CRC32_and_reports_to_its_listener()
    {
        string dir = tempDir();
        // 3 MiB from a Random seeded with 1, so the content is the same on every run.
        byte[] content = new byte[3 * 1024 * 1024];
        new System.Random(1).NextBytes(content);
        Directory.CreateDirectory(dir + "/www");
        File.WriteAllBytes(dir + "/www/2.pkg", content);
        HttpStandIn server = new HttpStandIn(dir + "/www", 0);
        server.Start();
        // userCURL is a static switch; finally turns it back off for the other tests.
        SandyLoadPKGManager.userCURL = true;
        SandyLoadPKGManager m = new SandyLoadPKGManager();
        List<string> seen = listen(m);
        string local = dir + "/cache/2.pkg";
        try
        {
            m.load(pkgData("http://127.0.0.1:" + server.Port + "/2.pkg", local, crc(content)));
            Assert.NotNull(m.pkgCURL);
            Assert.True(runFrames(() => seen.Contains(SandyEventEnum.onCompleteEvent)));
            Assert.Equal(content, File.ReadAllBytes(local));
            int complete = seen.IndexOf(SandyEventEnum.OnDownloadCompleteEvent);
            // The download completes before the CRC check starts, and the check starts before it
            // reports progress.
            Assert.True(complete >= 0 && complete < seen.IndexOf(SandyEventEnum.startCrcCheckEvent));
            Assert.True(seen.IndexOf(SandyEventEnum.startCrcCheckEvent) < seen.IndexOf(SandyEventEnum.onCheckCrcProgressEvent));

            seen.Clear();
            // The same path now holds the good file from the first load; the bad CRC must still
            // end with it deleted and no completion event.
            m.load(pkgData("http://127.0.0.1:" + server.Port + "/2.pkg", local, "00000000"));
            Assert.True(runFrames(() => seen.Contains(SandyEventEnum.onErrorEvent + ":" + ErrorEnum.error_crc_code)));
            Assert.False(File.Exists(local));
            Assert.DoesNotContain(SandyEventEnum.onCompleteEvent, seen);
        }
        finally
        {
            SandyLoadPKGManager.userCURL = false;
            m.shutDown();
            server.Stop();
            Directory.Delete(dir, true);
        }
    }
}
