/*
 * Checks the start in two ways. The first tests run the Player in a child process through
 * PlayerRun, editing its served config or data beforehand, and assert on the order of lines in its
 * output with inOrder. The later tests build the loading and repair UI from Resources in this
 * process, drive it with pointer clicks and frames, and reset static state in finally blocks. The
 * last test writes chat and text logs under a temporary cache path.
 */
using System;
using System.IO;
using System.IO.Compression;
using System.Threading;
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;
using Object = UnityEngine.Object;
using Xunit;

// The start: the Player in a child process against the stand-in HTTP server, read from its output; the
// loading UI, the repair dialog and the chat/text logs in this process.
public class StartTests
{
    /// <summary>
    /// Each step is searched from the end of the previous match, so steps in the wrong order fail.
    /// For output "xAyB", steps A then B pass, but B then A fails because A is sought after B. The
    /// message gives the position and the full output.
    /// </summary>
    internal static void inOrder(string output, params string[] steps)
    {
        int at = 0;
        foreach (string step in steps)
        {
            int i = output.IndexOf(step, at, StringComparison.Ordinal);
            Assert.True(i >= 0, "missing after position " + at + ": " + step + "\n" + output);
            at = i + step.Length;
        }
    }

    [Fact]
    public void The_start_goes_from_the_boot_scene_through_the_config_check_and_SDK_init_to_Lua_GameMain_Start()
    {
        using (PlayerRun run = new PlayerRun())
        {
            // 300 frames bound the child run. The steps cover the boot scene, config check, SDK
            // init, server list and Lua start.
            string output = run.Run(300);
            inOrder(output, "SDK.cs Awake", "GameMain load uiloadinglogin", "--startGame---",
                "loadHttpVersion http://" + run.mirror + "/version/sandy/client/1/1/cc.pkg",
                "get best speed url http://" + run.mirror, "ProxyInit", "sdk OnInitSucceed", "loadServerList",
                "StartLuaLoading", "InitLuas1111111", "GameMain.Start GameMain");
            // Any exception or error line anywhere in the output fails the test.
            Assert.DoesNotContain("Exception", output);
            Assert.DoesNotContain("Error", output);
        }
    }

    [Fact]
    public void Quitting_from_Lua_ends_the_Player_after_the_frame_with_OnApplicationQuit()
    {
        using (PlayerRun run = new PlayerRun())
        {
            // Replaces GameMain.lua with a script that quits at once and logs afterwards. The log
            // line shows quitGame returns into Lua, and the Player stops only after that frame.
            File.WriteAllText(run.dir + "/Data/Lua/GameMain.lua",
                "GameMain = {}\nfunction GameMain.Start(main)\n main:quitGame()\n UnityEngine.Debug.Log('still in Lua')\nend\n");
            string output = run.Run(300);
            inOrder(output, "still in Lua", "---appQuit", "Player stopped after");
            // The Player stops before the 300-frame limit and exits with code 0.
            Assert.DoesNotContain("Player stopped after 300 frames", output);
            Assert.Equal(0, run.exitCode);
        }
    }

    [Fact]
    public void A_Windows_player_build_writes_the_logged_messages_into_outLog()
    {
        using (PlayerRun run = new PlayerRun())
        {
            // The served config turns log recording on (log_rec).
            run.edit(run.clientConf, s => s.Replace("{", "{\n  \"log_rec\": \"1\","));
            string output = run.Run(300, "--platform", "WindowsPlayer");
            Assert.Contains("GameMain.Start GameMain", output);
            Assert.Contains("GameMain.Start GameMain", File.ReadAllText(run.persistent + "/outLog.txt"));
        }
    }

    [Fact]
    public void A_first_install_caches_the_version_file_and_lua_zip_and_the_second_start_uses_the_cache()
    {
        using (PlayerRun run = new PlayerRun())
        {
            // After phoneBuild, the first run clears the cache before Lua starts and leaves
            // version.xml and lua.zip in the persistent folder. The second run finds them and does
            // not clear again.
            run.phoneBuild();

            string first = run.Run(300);
            inOrder(first, "removeAllCache", "GameMain.Start GameMain");
            Assert.Contains("APPVERSION=\"1.0.0\"", File.ReadAllText(run.persistent + "/config/version.xml"));
            Assert.True(File.Exists(run.persistent + "/lua.zip"));

            string second = run.Run(300);
            Assert.DoesNotContain("removeAllCache", second);
            Assert.Contains("GameMain.Start GameMain", second);
        }
    }

    [Fact]
    public void The_config_check_takes_the_first_mirror_that_answers_and_its_lines()
    {
        using (PlayerRun run = new PlayerRun())
        {
            // Puts an address on port 1 ahead of the real mirror in CLIENTCONF. Nothing answers
            // there, so the check moves on to the mirror, whose three lines appear as name$host
            // pairs.
            run.config(xml => xml.Replace("CLIENTCONF=\"" + run.mirror + "\"", "CLIENTCONF=\"127.0.0.1:1," + run.mirror + "\""));
            string output = run.Run(300);
            inOrder(output, "loadHttpVersion http://127.0.0.1:1/", "get best speed url http://" + run.mirror,
                "sl_cdn line1$" + run.mirror + ",line2$" + run.mirror + ",line3$" + run.mirror, "GameMain.Start GameMain");
        }
    }

    [Fact]
    public void With_no_mirror_answering_the_retry_popup_opens_after_15_seconds()
    {
        using (PlayerRun run = new PlayerRun())
        {
            // With only the unreachable address, the config request times out, the network check
            // popup follows, and no mirror is chosen.
            run.config(xml => xml.Replace("CLIENTCONF=\"" + run.mirror + "\"", "CLIENTCONF=\"127.0.0.1:1\""));
            // Game time runs ahead of real time here: 600 frames are 20 s of the game's clock.
            string output = run.Run(600, "--fps", "30", "--realtime", "false");
            inOrder(output, "loadHttpVersion http://127.0.0.1:1/", "clientConf.json timeout", "loading3.enterGameCheckNet");
            Assert.DoesNotContain("get best speed url", output);
        }
    }

    [Fact]
    public void A_newer_app_version_on_the_server_opens_the_forced_update_window_and_stops_the_start()
    {
        using (PlayerRun run = new PlayerRun())
        {
            // The served app_version 1.0.1 is newer than 1.0.0, with update_type 1. After SDK init
            // the output shows eventId 90, and the server list is never loaded.
            run.edit(run.clientConf, s => s.Replace("\"app_version\": \"1.0.0\"", "\"app_version\": \"1.0.1\"").Replace("\"update_type\": \"0\"", "\"update_type\": \"1\""));
            string output = run.Run(300);
            inOrder(output, "sdk OnInitSucceed", "\"eventId\":\"90\"");
            Assert.DoesNotContain("loadServerList", output);
        }
        // The first part that differs decides: 2.0.0 is newer than 1.10.0.
        using (PlayerRun run = new PlayerRun())
        {
            // sdk.json sets the local version to 1.10.0. Compared part by part as numbers, 2 beats
            // 1 at the first part, so the 10 is never reached.
            File.WriteAllText(run.dir + "/Data/sdk.json", "{\"VersionName\": \"1.10.0\"}");
            run.edit(run.clientConf, s => s.Replace("\"app_version\": \"1.0.0\"", "\"app_version\": \"2.0.0\"").Replace("\"update_type\": \"0\"", "\"update_type\": \"1\""));
            inOrder(run.Run(300), "sdk OnInitSucceed", "\"eventId\":\"90\"");
        }
    }

    static void frames(int n)
    {
        for (int i = 0; i < n; i++)
            PlayerHost.Frame();
    }

    static void click(Transform t)
    {
        // Sends a click straight to the object's click handlers, with no raycast, so UI can be
        // clicked without screen positions.
        ExecuteEvents.Execute(t.gameObject, new PointerEventData(EventSystem.current), ExecuteEvents.pointerClickHandler);
    }

    [Fact]
    public void The_loading_UI_shows_progress_and_info_and_its_line_picker_switches_the_CDN()
    {
        SandyLang.Init();
        // The loading prefab is paired with a StartupManager that carries Loading and its
        // Loading1; one frame passes before the checks.
        GameObject ui = Object.Instantiate(Resources.Load<GameObject>("gui/scene/uiLoadingLogin"));
        GameObject startup = new GameObject("StartupManager");
        Loading loading = startup.AddComponent<Loading>();
        loading.ld1 = new Loading1();
        loading.ld1.loading = loading;
        frames(1);
        try
        {
            UILoading uiLoading = ui.GetComponent<UILoading>();
            // Progress 0.5 shows as the bar value and as s40 followed by "50%"; addInfo then
            // replaces that text.
            uiLoading.setProgress(0.5f, false);
            Assert.Equal(0.5f, ui.transform.Find("progressBar").GetComponent<SandyProgressBar>().value);
            Assert.Equal(SandyLang.s40 + "50%", ui.transform.Find("txt1").GetComponent<Text>().text);
            uiLoading.addInfo("patch 1/2");
            Assert.Equal("patch 1/2", ui.transform.Find("txt1").GetComponent<Text>().text);

            // What Loading.RefreshXianLuPanel does once the config's lines are parsed, then the player's picks.
            SandyCore.httpVersion = new VersionListVO(false);
            // Each line is name$host. The check box shows the part before $, and picking one sets
            // setCDN_url to the part after it and cdn_index to its zero-based position (cb2 → 1).
            SandyCore.httpVersion.cdns = new[] { "line1$cdn1.test", "line2$cdn2.test", "line3$cdn3.test" };
            for (int i = 0; i < 3; i++)
                uiLoading.showCB(i);
            uiLoading.m_btnXianLu.gameObject.SetActive(true);
            click(ui.transform.Find("btnXianLu"));
            Assert.Equal("line2", ui.transform.Find("panelXianLu/cg/cb2").GetComponent<SandyCheckBox>().label);
            click(ui.transform.Find("panelXianLu/cg/cb2"));
            Assert.Equal(1, Loading1.cdn_index);
            Assert.Equal("cdn2.test", SandyCore.httpVersion.setCDN_url);
        }
        finally
        {
            Object.Destroy(ui);
            Object.Destroy(startup);
            // Resets the static line choice and the version data, so later tests do not see this
            // pick.
            Loading1.cdn_index = -1;
            SandyCore.httpVersion = new VersionListVO(false);
            frames(1);
        }
    }

    [Fact]
    public void The_repair_dialog_switches_tabs_uploads_the_log_and_clears_the_cache_after_its_countdown()
    {
        // What GameMain does before the dialog exists.
        SandyLang.Init();
        StringSplitter.init();
        ResManager.init();
        // Creates update and config folders in the cache so the repair's deletion can be observed.
        string cache = SandyLuaUtil.getCachePath();
        Directory.CreateDirectory(cache + "/config");
        Directory.CreateDirectory(cache + "/update/1.0.0");
        string www = Path.Combine(Path.GetTempPath(), "repair-" + Guid.NewGuid().ToString("N"));
        Directory.CreateDirectory(www);
        HttpStandIn server = new HttpStandIn(www, 0);
        server.Start();
        // Points the log upload at the local server so its POST to /log can be checked.
        SandyVer.updatelog_url = "http://127.0.0.1:" + server.Port + "/log";
        GameObject go = Object.Instantiate(Resources.Load<GameObject>("gui/scene/gameuipanel"));
        frames(1);
        try
        {
            GameuiPanel panel = go.GetComponent<GameuiPanel>();
            Transform win2 = go.transform.Find("confirmWin2");
            SandyText info = win2.Find("txtInfo").GetComponent<SandyText>();
            panel.show();
            click(go.transform.Find("btnXF"));
            Assert.True(win2.gameObject.activeSelf);
            Assert.Equal(SandyLang.s33, info.text);
            // The net tab shows s34 together with the second close button, and xf returns to s33.
            click(win2.Find("net"));
            Assert.Equal(SandyLang.s34, info.text);
            Assert.True(win2.Find("btnClose2").gameObject.activeSelf);
            click(win2.Find("xf"));
            Assert.Equal(SandyLang.s33, info.text);

            // Repair: the cache-clear confirm window, then the upload window counting down from 5 s.
            click(win2.Find("btnClose"));
            Transform confirm = go.transform.Find("confirmWin");
            Assert.True(confirm.gameObject.activeSelf);
            click(confirm.Find("btnOK"));
            // Closing the upload window stops the countdown: the cache stays.
            click(go.transform.Find("uploadWin/btnXiuFu"));
            frames(6 * 30);
            Assert.True(Directory.Exists(cache + "/update"));
            panel.show();
            click(go.transform.Find("btnXF"));
            click(win2.Find("btnClose"));
            click(confirm.Find("btnOK"));
            SandyText countdown = go.transform.Find("uploadWin/txtInfo").GetComponent<SandyText>();
            Assert.Equal(SandyLang.s32 + " ... 5", countdown.text);
            // After 31 frames the count reads 4. The 121 frames after that bring the total to 152,
            // past 150 frames (5 s), by which time both cache folders are gone and the log is
            // posted.
            frames(31);
            Assert.Equal(SandyLang.s32 + " ... 4", countdown.text);
            Assert.True(Directory.Exists(cache + "/update"));
            frames(4 * 30 + 1);
            Assert.False(Directory.Exists(cache + "/update"));
            Assert.False(Directory.Exists(cache + "/config"));
            // The post is polled up to 100 times at 20 ms.
            for (int i = 0; i < 100 && server.Posts.Count == 0; i++)
                Thread.Sleep(20);
            Assert.Equal("/log", server.Posts[0].path);
        }
        finally
        {
            // Removes the panel's timers so a countdown left by a failed run cannot fire in a
            // later test.
            TimeManager.Instance().removeAllTimeByDomain("GameuiPanel");
            Object.Destroy(go);
            PlayerHost.quitRequested = false; // the repair quits after its countdown
            SandyVer.updatelog_url = "";
            server.Stop();
            Directory.Delete(www, true);
            frames(1);
        }
    }

    [Fact]
    public void Chat_and_text_logs_are_written_as_gzip_files_and_read_back()
    {
        string saved = SandyLuaUtil._cachePath;
        // Logs go to a fresh temp cache path, which is deleted and swapped back in finally.
        SandyLuaUtil._cachePath = Path.Combine(Path.GetTempPath(), "logs-" + Guid.NewGuid().ToString("N"));
        try
        {
            writeAndRead();
        }
        finally
        {
            Directory.Delete(SandyLuaUtil._cachePath, true);
            SandyLuaUtil._cachePath = saved;
        }
    }

    static void writeAndRead()
    {
        // The longer first text makes the check meaningful: the shorter rewrite must replace the
        // whole file, not leave the old tail. The file is gzip-compressed, as the direct read
        // shows.
        SandyLuaIO.writeTxtLog("t1", "a longer first text");
        SandyLuaIO.writeTxtLog("t1", "short");
        Assert.Equal("short", SandyLuaIO.readTxtLog("t1"));
        using (GZipStream gz = new GZipStream(File.OpenRead(SandyLuaUtil.getCachePath() + "/img/txt/t1.txt"), CompressionMode.Decompress))
            Assert.Equal("short", new StreamReader(gz).ReadToEnd());

        SandyLuaIO.writeChatLog("c1", "hello chat");
        // The chat log is written in the background, so the read is polled up to 100 times at 20
        // ms.
        string chat = "";
        for (int i = 0; i < 100 && chat == ""; i++)
        {
            Thread.Sleep(20);
            chat = SandyLuaIO.readChatLog("c1");
        }
        Assert.Equal("hello chat", chat);
        // A log that was never written reads as an empty string.
        Assert.Equal("", SandyLuaIO.readChatLog("missing"));
    }
}
