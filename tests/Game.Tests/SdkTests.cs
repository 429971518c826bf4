/*
 * Drives the SDK component through its proxy calls and checks both sides of each exchange: the
 * JSON requests recorded in SdkPlugin.requests, and the app events or log lines that follow a
 * couple of PlayerHost frames later, once the answers are handled. Each test builds a fresh "sdk"
 * object and event bus with startSdk, with its listeners under the "sdkTests" domain, and removes
 * both with stopSdk. SDK.instance, SandyCore.game and the settings dictionary are static and
 * shared between tests, so tests that change settings or version fields write them back before
 * returning.
 */
using System.Collections.Generic;
using System.IO;
using System.Linq;
using NativeSdk;
using UnityEngine;
using Xunit;

// The native SDK bridge: SDK sends its requests through SDKProxyManager to the stand-in plug-in,
// which answers on a later frame with proxyToGame to the "sdk" object; SDK turns the answers into
// app events. Telemetry reports go through the same bridge when the client config switches them on.
public class SdkTests
{
    /// <summary>
    /// Advances the player loop n frames. Answers come at least a frame after their request, so
    /// tests run two frames before checking events.
    /// </summary>
    static void frames(int n)
    {
        for (int i = 0; i < n; i++)
            PlayerHost.Frame();
    }

    // The SDK object as GameLoading.Awake makes it, beside the app event bus (SandyCore.game).
    static SDK startSdk(List<SandyEvent> events, params string[] names)
    {
        // Destroys every leftover "sdk" object and clears SDK.instance first, so answers addressed
        // to "sdk" reach the component created here.
        GameObject old;
        while ((old = GameObject.Find("sdk")) != null)
            Object.DestroyImmediate(old);
        SDK.instance = null;
        SandyCore.game = new GameObject("game").AddComponent<SandyGame>();
        foreach (string name in names)
            SandyLuaIO.listenerAppEvent(name, e => events.Add(e), "sdkTests");
        // Clearing the recorded requests makes counts such as Assert.Single(sent("doInit")) refer
        // to this test's calls alone.
        SdkPlugin.requests.Clear();
        GameObject go = new GameObject();
        go.name = "sdk";
        return go.AddComponent<SDK>();
    }

    static void stopSdk(SDK sdk)
    {
        SandyLuaIO.removeAllAppEventByDomain("sdkTests");
        // Object.Destroy is deferred, so one frame runs before the statics are nulled. The
        // listeners are removed first, so a late answer cannot add to this test's list.
        Object.Destroy(SandyCore.game.gameObject);
        Object.Destroy(sdk.gameObject);
        frames(1);
        SandyCore.game = null;
        SDK.instance = null;
    }

    static List<string> sent(string eventName)
    {
        // The prefix includes the closing quote after the name, so sent("doPay") never counts a
        // request whose name merely begins with doPay.
        return SdkPlugin.requests.Where(r => r.StartsWith("{\"eventName\":\"" + eventName + "\"")).ToList();
    }

    [Fact]
    public void Init_sends_doInit_and_the_answer_runs_OnInitSucceed_once()
    {
        // In review with func_open 1001 the script starts the loading after init, so the test needs no loader.
        string[] savedReview = SandyCore.httpVersion.sh_version_list_a;
        string savedApp = SandyCore.clientVersion.APPVERSION;
        SandyCore.clientVersion.APPVERSION = "1.0";
        SandyCore.httpVersion.sh_version_list_a = new[] { "1.0" };
        SandyVer.bIsDelayInitSDK = true;
        // OmCode is what the init answer carries back: the test expects it in GameSaveData.omCode
        // and as the OnInitSucceed event data.
        SdkPlugin.settings["OmCode"] = "om7";
        List<SandyEvent> events = new List<SandyEvent>();
        SDK sdk = startSdk(events, "OnInitSucceed");

        sdk.ProxyInit("0", "1", "0", "3");
        Assert.Single(sent("doInit"));
        Assert.Contains("\"is_use_https\":\"1\",\"is_in_sh_state\":\"0\",\"is_use_sh_url\":\"0\",\"sdk_type\":\"3\"", sent("doInit")[0]);
        // Init counts as successful only after the answer is handled two frames later, and that
        // answer also triggers one doCheckVersion request.
        Assert.False(sdk.m_sdkInitSuccess);
        frames(2);
        Assert.True(sdk.m_sdkInitSuccess);
        Assert.Equal("om7", GameSaveData.omCode);
        Assert.Equal("om7", Assert.Single(events).data);
        Assert.Single(sent("doCheckVersion"));

        // A second ProxyInit after success sends nothing new, so doInit stays at one request.
        sdk.ProxyInit("0", "1", "0", "3");
        frames(2);
        Assert.Single(sent("doInit"));
        stopSdk(sdk);
        SdkPlugin.settings["OmCode"] = "";
        SandyVer.bIsDelayInitSDK = false;
        SandyCore.httpVersion.sh_version_list_a = savedReview;
        SandyCore.clientVersion.APPVERSION = savedApp;
    }

    [Fact]
    public void Login_answers_the_test_account_and_logout_restarts()
    {
        List<SandyEvent> events = new List<SandyEvent>();
        SDK sdk = startSdk(events, SandyEventEnum.OnLoginSuccessEvent, SandyEventEnum.SDKRestartState);

        sdk.ProxyLogin();
        Assert.Single(sent("doLogin"));
        frames(2);
        // The login answer becomes a LoginSuccVO whose user, channel and device fields equal the
        // plug-in settings, with a non-empty token.
        LoginSuccVO vo = (LoginSuccVO)Assert.Single(events).data;
        Assert.Equal(SdkPlugin.settings["UserId"], vo.userId);
        Assert.Equal(SdkPlugin.settings["ChannelCode"], vo.channelCode);
        Assert.Equal(SdkPlugin.settings["DeviceID"], vo.uuId);
        Assert.NotEmpty(vo.token);

        // Logout is answered by an SDKRestartState event, which lands second in the list after the
        // login success.
        sdk.ProxyLogout();
        frames(2);
        Assert.Equal(SandyEventEnum.SDKRestartState, events[1].name);
        stopSdk(sdk);
    }

    [Fact]
    public void Pay_is_answered_unpaid_and_handled_as_a_failure()
    {
        List<string> logs = new List<string>();
        Application.LogCallback log = (text, stack, type) => logs.Add(text);
        SDK sdk = startSdk(new List<SandyEvent>());
        // The log hook is added after startSdk and removed before the asserts, so messages logged
        // while the SDK object is built are not collected.
        Application.logMessageReceived += log;

        // The amount 6f goes out as the string "6". The order number and product id are copied
        // into the doPay request as given.
        sdk.ProxyPay("order1", 6f, "gem60", 1, "cbInfo", "cbUrl", "gem.png", "r1", "hero", "10", "s1", "first");
        string pay = Assert.Single(sent("doPay"));
        Assert.Contains("\"cash\":\"6\"", pay);
        Assert.Contains("\"orderNo\":\"order1\"", pay);
        Assert.Contains("\"prodcutId\":\"gem60\"", pay);
        // The answer reports the order as unpaid. The test expects the failure line in the log and
        // no line that starts with the success prefix.
        frames(2);
        Application.logMessageReceived -= log;
        Assert.Contains("支付失败：unpaid", logs);
        Assert.DoesNotContain(logs, l => l.StartsWith("--支付成功"));
        stopSdk(sdk);
    }

    [Fact]
    public void Device_and_channel_info_come_from_the_SDK_and_are_kept()
    {
        SDK sdk = startSdk(new List<SandyEvent>());
        // Copies the whole settings dictionary so every key changed below can be written back at
        // the end.
        Dictionary<string, string> saved = new Dictionary<string, string>(SdkPlugin.settings);
        SdkPlugin.settings["ChannelCode"] = "ch9";
        SdkPlugin.settings["DeviceModel"] = "Pixel";
        SdkPlugin.settings["SystemVersion"] = "11";
        SdkPlugin.settings["DeviceID"] = "dev-1";
        SdkPlugin.settings["BatteryLevel"] = "";

        Assert.Equal("ch9", sdk.GetChannelCode());
        // The model string is DeviceModel, then "|Android ", then SystemVersion: "Pixel" and "11"
        // give "Pixel|Android 11".
        Assert.Equal("Pixel|Android 11", sdk.GetModel());
        Assert.Equal("dev-1", sdk.GetMac());
        // An empty BatteryLevel reads as 0.
        Assert.Equal(0, sdk.GetPower());
        Assert.True(sdk.freeDiskSpace() > 0);
        // The first non-empty answers are cached by the SDK object.
        SdkPlugin.settings["ChannelCode"] = "other";
        Assert.Equal("ch9", sdk.GetChannelCode());
        foreach (KeyValuePair<string, string> p in saved)
            SdkPlugin.settings[p.Key] = p.Value;
        stopSdk(sdk);
    }

    [Fact]
    public void Voice_messages_are_recorded_uploaded_downloaded_played_and_translated()
    {
        // A unique temp folder per run keeps recordings apart; it is deleted with its contents at
        // the end.
        string dir = Path.Combine(Path.GetTempPath(), "sdkvoice-" + System.Guid.NewGuid().ToString("N"));
        Directory.CreateDirectory(dir);
        string a = Path.Combine(dir, "a.amr"), b = Path.Combine(dir, "b.amr");
        SdkPlugin.settings["VoiceText"] = "see you";
        List<SandyEvent> events = new List<SandyEvent>();
        SDK sdk = startSdk(events, SandyEventEnum.VoiceRecordCallbackEvent, SandyEventEnum.VoiceRecordUploadedEndEvent,
            SandyEventEnum.VoiceRecordDownEndSucEvent, SandyEventEnum.VoidePlayCallbackEvent, SandyEventEnum.VoideTanslateCallbackEvent);

        sdk.proxyVoiceRecordStart(a);
        frames(30);
        sdk.proxyVoiceRecordStop();
        frames(2);
        // Events arrive in the order the calls were made, so each assert reads its own index in
        // the shared events list.
        Assert.Equal("100|" + a + "|1|", events[0].data);
        sdk.proxyVoiceUpload(a, "voice/k1");
        frames(2);
        Assert.Equal("100|voice/k1|" + a + "|voice/k1|", events[1].data);
        sdk.DoVoiceDownload(b, "voice/k1", false);
        frames(2);
        Assert.Equal(b, events[2].data);
        // Downloading key voice/k1 into b yields exactly the bytes uploaded from a.
        Assert.Equal(File.ReadAllBytes(a), File.ReadAllBytes(b));
        sdk.proxyVoicePlay(b);
        // Play and translate are both issued before the frames run, yet their answers still land
        // as events 3 and 4 in call order. The translate data is the VoiceText setting followed by
        // the key.
        sdk.proxyVoiceTranslate("voice/k1");
        frames(2);
        Assert.Equal("100|" + b + "|", events[3].data);
        Assert.Equal("100|see you|voice/k1", events[4].data);
        stopSdk(sdk);
        SdkPlugin.settings["VoiceText"] = "";
        Directory.Delete(dir, true);
    }

    [Fact]
    public void SDK_Send_turns_key_star_value_pairs_into_event_data()
    {
        SDK sdk = startSdk(new List<SandyEvent>());
        // The string splits into pieces on ^, and each piece splits into key and value at its
        // first *. So "a*1^b*x*y^a*2" gives a=1, then b="x*y", then a=2 overwrites the first a,
        // leaving {"a":"2","b":"x*y"}.
        sdk.SDK_Send("doCustom", "a*1^b*x*y^a*2");
        // With no data string, eventData is the empty string rather than an object. A trailing ^
        // adds no empty pair.
        sdk.SDK_Send("doBare");
        sdk.SDK_Send("doTrailing", "a*1^");
        Assert.Equal("{\"eventName\":\"doCustom\",\"eventData\":{\"a\":\"2\",\"b\":\"x*y\"}}", Assert.Single(sent("doCustom")));
        Assert.Equal("{\"eventName\":\"doBare\",\"eventData\":\"\"}", Assert.Single(sent("doBare")));
        Assert.Equal("{\"eventName\":\"doTrailing\",\"eventData\":{\"a\":\"1\"}}", Assert.Single(sent("doTrailing")));
        stopSdk(sdk);
    }

    // The switches as VersionListVO.UpdateReportSwitch sets them from the client config.
    static void reportSwitches(bool on)
    {
        ElviLix.CollectionManager.SetStartupCollectionSwitch(on, false);
        ElviLix.CollectionManager.SetExceptionCollectionSwitch(on);
        ElviLix.CollectionManager.SetPageEventSwitch(on);
        ElviLix.CollectionManager.SetFullCollectionSwitch(on);
    }

    [Fact]
    public void Telemetry_reports_go_to_the_SDK_only_while_their_switches_are_on()
    {
        // No SDK object is made in this test; it reads SdkPlugin.requests after each report call.
        SdkPlugin.requests.Clear();
        // Deleting game_start_report lets gameStartReport send again in this run; the key is
        // deleted again at the end.
        PlayerPrefs.DeleteKey("game_start_report");
        ElviLix.CollectionManager.SetStartupCollectionSwitch(true, true);
        reportSwitches(true);
        SandyLuaIO.gameNetworkExceptionReport(3, "timeout", "http://127.0.0.1/patches");
        SandyLuaIO.pageCollectionReport("login_page", "startBtn");
        SandyLuaIO.gameFullBehaviourReport(1, "Loading1.init", "btn", "x");
        Assert.Equal("{\"eventName\":\"doNetworkError\",\"eventData\":{\"errorCode\":\"3\",\"errorInfo\":\"timeout\",\"errorUrl\":\"http://127.0.0.1/patches\"}}", Assert.Single(sent("doNetworkError")));
        Assert.Contains("\"pagesID\":\"login_page\",\"buttonID\":\"startBtn\"", Assert.Single(sent("doPageEvent")));
        Assert.Contains("\"eventType\":\"1\"", Assert.Single(sent("collectGameBehaviour")));

        SdkPlugin.requests.Clear();
        reportSwitches(false);
        SandyLuaIO.gameNetworkExceptionReport(3, "timeout", "http://127.0.0.1/patches");
        SandyLuaIO.pageCollectionReport("login_page", "closeBtn");
        SandyLuaIO.gameFullBehaviourReport(1, "Loading1.init", "btn", "x");
        // With every switch off, none of the three reports produces a request.
        Assert.Empty(SdkPlugin.requests);
        // The startup switch takes effect on the next launch, so this launch still reports, once per step.
        SandyLuaIO.gameStartReport(77);
        // The repeated step 77 yields a single collectGameStart request.
        SandyLuaIO.gameStartReport(77);
        Assert.Contains("\"eventId\":\"77\"", Assert.Single(sent("collectGameStart")));
        // A page report made while off is held and sent when the switch comes back on.
        ElviLix.CollectionManager.SetPageEventSwitch(true);
        Assert.Contains("\"buttonID\":\"closeBtn\"", Assert.Single(sent("doPageEvent")));

        // Turns the switches back on for later tests, except full collection, which is left off.
        reportSwitches(true);
        ElviLix.CollectionManager.SetFullCollectionSwitch(false);
        PlayerPrefs.DeleteKey("game_start_report");
    }

    [Fact]
    public void Log_upload_posts_the_log_files_to_the_report_url()
    {
        // Port 0 lets the system choose a free port, which is read back through server.Port.
        HttpStandIn server = new HttpStandIn(Path.GetTempPath(), 0);
        server.Start();
        string saved = SandyVer.updatelog_url;
        SandyVer.updatelog_url = "http://127.0.0.1:" + server.Port + "/log/upload";
        string dir = SandyLuaUtil.getCachePath();
        Directory.CreateDirectory(dir);
        string file = StringUtils.remove2Line(dir + "/outWarning.txt");
        // Keeps the earlier contents of outWarning.txt so they can be restored, or the file
        // deleted if this test created it.
        string old = File.Exists(file) ? File.ReadAllText(file) : null;
        File.WriteAllText(file, "log line 42");

        // Waits at most ten seconds for the upload task. Wait returns false on timeout, so the
        // assert fails instead of hanging.
        Assert.True(NetUtils.uploadLog(false).Wait(10000));
        HttpStandIn.Post post;
        // The server's own thread fills Posts, so the list is read under its lock.
        lock (server.Posts)
            post = Assert.Single(server.Posts);
        Assert.Equal("/log/upload", post.path);
        Assert.Contains("log line 42", post.body);
        // Quotes are stripped first, so name=auto matches whether or not the form field name is
        // quoted in the body.
        Assert.Contains("name=auto", post.body.Replace("\"", ""));
        server.Stop();
        if (old == null)
            File.Delete(file);
        else
            File.WriteAllText(file, old);
        SandyVer.updatelog_url = saved;
    }
}
