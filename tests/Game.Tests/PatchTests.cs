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
        StringSplitter.init();
        string dir = Path.Combine(Path.GetTempPath(), "patch-" + Guid.NewGuid().ToString("N"));
        Directory.CreateDirectory(dir);
        return dir;
    }

    /// <summary>A .pkg in the format UpdateVerControl reads.</summary>
    static byte[] pkg(params string[] pathAndText)
    {
        StringBuilder head = new StringBuilder("pkg " + pathAndText.Length / 2 + "\n");
        StringBuilder body = new StringBuilder();
        for (int i = 0; i < pathAndText.Length; i += 2)
        {
            head.Append(Encoding.UTF8.GetByteCount(pathAndText[i + 1])).Append(' ').Append(pathAndText[i]).Append('\n');
            body.Append(pathAndText[i + 1]);
        }
        return Encoding.UTF8.GetBytes(head.ToString() + body);
    }

    static string crc(byte[] bytes)
    {
        ElviLix.CRC32 c = new ElviLix.CRC32();
        c.Update(bytes, bytes.Length);
        return c.Final();
    }

    static bool runFrames(Func<bool> done, int ms = 10000)
    {
        System.Diagnostics.Stopwatch sw = System.Diagnostics.Stopwatch.StartNew();
        while (!done() && sw.ElapsedMilliseconds < ms)
        {
            PlayerHost.Frame();
            Thread.Sleep(5);
        }
        return done();
    }

    /// <summary>Records the names of the events a SandyLoadPKGManager sends, in order.</summary>
    static List<string> listen(SandyLoadPKGManager m)
    {
        List<string> seen = new List<string>();
        foreach (string name in new[] { SandyEventEnum.onProgressEvent, SandyEventEnum.onCompleteEvent, SandyEventEnum.onErrorEvent,
            SandyEventEnum.startCrcCheckEvent, SandyEventEnum.onCheckCrcProgressEvent, SandyEventEnum.OnDownloadCompleteEvent })
        {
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

    /// <summary>
    /// The start (Program.Boot, frames stepped here) against HttpStandIn on a free port. The packaged config (the
    /// output's Resources) and the served files (stubs/Servers/www) are copied into a temp folder with that port in place
    /// of 18080.
    /// </summary>
    sealed class StartRun : IDisposable
    {
        public readonly string dir = tempDir();
        public readonly HttpStandIn http;

        public StartRun([System.Runtime.CompilerServices.CallerFilePath] string testFile = "")
        {
            http = new HttpStandIn(dir + "/www", 0);
            http.Start();
            copy(Path.GetFullPath(Path.Combine(Path.GetDirectoryName(testFile), "../../stubs/Servers/www")), dir + "/www");
            copy(Path.Combine(AppContext.BaseDirectory, "Resources"), dir + "/Resources");
            PlayerHost.SetResourcesRoot(dir + "/Resources");
        }

        void copy(string from, string to)
        {
            foreach (string f in Directory.GetFiles(from, "*", SearchOption.AllDirectories))
            {
                string t = Path.Combine(to, Path.GetRelativePath(from, f));
                Directory.CreateDirectory(Path.GetDirectoryName(t));
                if (f.EndsWith(".xml") || f.EndsWith(".json") || f.EndsWith("cc.pkg"))
                    File.WriteAllText(t, File.ReadAllText(f).Replace("127.0.0.1:18080", "127.0.0.1:" + http.Port));
                else
                    File.Copy(f, t);
            }
        }

        public string www(string path)
        {
            return dir + "/www/" + path;
        }

        public string cache(string path)
        {
            return dir + "/Persistent/" + path;
        }

        public void boot()
        {
            Assert.True(Program.Boot(new[] { "--data", dir + "/Data", "--persistent", dir + "/Persistent" }));
        }

        /// <summary>Steps frames in real time (as the Player does) until done holds.</summary>
        public bool until(Func<bool> done, int seconds = 20)
        {
            System.Diagnostics.Stopwatch sw = System.Diagnostics.Stopwatch.StartNew();
            int frame = 0;
            while (!done() && sw.Elapsed.TotalSeconds < seconds)
            {
                PlayerHost.Frame();
                frame++;
                int wait = (int)(frame * PlayerHost.frameTime * 1000 - sw.ElapsedMilliseconds);
                if (wait > 0) Thread.Sleep(wait);
            }
            return done();
        }

        public void Dispose()
        {
            Application.Quit();
            PlayerHost.quitRequested = false;
            PlayerHost.SetResourcesRoot(Path.Combine(AppContext.BaseDirectory, "Resources"));
            http.Stop();
            Directory.Delete(dir, true);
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
        PlayerHost.SetPaths(dir, dir + "/StreamingAssets", dir + "/Persistent");
        LuaScriptMgr mgr = new GameObject("UI Root").AddComponent<LuaScriptMgr>();
        try
        {
            LuaScriptMgr.Instance.Init();
            LuaInterface.LuaState L = mgr.getLuaStateNew();
            L.BeginModule(null);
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
            mgr.CallLuaFunction("run", "http://127.0.0.1:" + server.Port + "/api/answer.json", "http://127.0.0.1:1/none");
            Func<string, string> result = key => (string)mgr.CallLuaFunction("result", key)[0];
            Assert.True(runFrames(() => new[] { "post", "thread", "get", "json", "deadget" }.All(k => result(k) != null)));
            Assert.Equal("1|{\"ok\":1}", result("post"));
            Assert.Equal("1|{\"ok\":1}", result("get"));
            Assert.Equal("1|{\"ok\":1}", result("json"));
            Assert.StartsWith("2|", result("thread"));
            Assert.StartsWith("2|", result("deadget"));
            lock (server.Posts)
            {
                Assert.Contains(server.Posts, p => p.body == "score=10");
                Assert.Contains(server.Posts, p => p.body == "{\"name\":\"x\"}");
            }
        }
        finally
        {
            Object.Destroy(mgr.gameObject);
            PlayerHost.Frame();
            server.Stop();
            Directory.Delete(dir, true);
        }
    }

    [Fact]
    public void Pkg_files_are_served_from_the_newest_package_and_a_cut_package_is_refused()
    {
        string dir = tempDir();
        File.WriteAllBytes(dir + "/1.pkg", pkg("lua/a.lua", "A = 1", "res/b.txt", "old"));
        File.WriteAllBytes(dir + "/2.pkg", pkg("res/b.txt", "new!"));
        byte[] cut = pkg("res/c.txt", "0123456789");
        File.WriteAllBytes(dir + "/3.pkg", new ArraySegment<byte>(cut, 0, cut.Length - 1).ToArray());
        try
        {
            Assert.Equal(2, UpdateVerControl.parser(new FileInfo(dir + "/1.pkg"), false, false));
            Assert.Equal(1, UpdateVerControl.parserPath(dir + "/2.pkg", false, false));
            Assert.Equal(-1, UpdateVerControl.parserPath(dir + "/3.pkg"));
            Assert.False(UpdateVerControl.checkIsExist("res/c.txt"));

            UpdateVerFile b = UpdateVerControl.getFile("res/b.txt");
            b.read2();
            Assert.Equal("new!", Encoding.UTF8.GetString(b.fileBy));
            Assert.Equal(Path.GetFullPath(dir + "/2.pkg"), b.updateFile);
            UpdateVerFile a = UpdateVerControl.getFile("lua/a.lua");
            Assert.True(a.isLua());
            Assert.Equal("A = 1", a.getLuaStr());
            Assert.Equal(a.index + 1, b.index);

            UpdateVerControl.removePkg(dir + "/2.pkg");
            Assert.False(UpdateVerControl.checkIsExist("res/b.txt"));
        }
        finally
        {
            UpdateVerControl.removePkg(dir + "/1.pkg");
            UpdateVerControl.closeAll();
            Directory.Delete(dir, true);
        }
    }

    [Fact]
    public void UpdateManager_resumes_a_partial_download_with_a_Range_request_and_checks_the_CRC()
    {
        string dir = tempDir();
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
            Assert.False(File.Exists(local + ".tmp"));
            Assert.DoesNotContain(SandyEventEnum.onErrorEvent + ":" + ErrorEnum.error_crc_code, seen);

            // A wrong CRC: the file goes and the error says so.
            seen.Clear();
            File.Delete(local);
            m.load(pkgData(url, local, "00000000"));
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
        byte[] content = new byte[3 * 1024 * 1024];
        new System.Random(1).NextBytes(content);
        Directory.CreateDirectory(dir + "/www");
        File.WriteAllBytes(dir + "/www/2.pkg", content);
        HttpStandIn server = new HttpStandIn(dir + "/www", 0);
        server.Start();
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
            Assert.True(complete >= 0 && complete < seen.IndexOf(SandyEventEnum.startCrcCheckEvent));
            Assert.True(seen.IndexOf(SandyEventEnum.startCrcCheckEvent) < seen.IndexOf(SandyEventEnum.onCheckCrcProgressEvent));

            seen.Clear();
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
