/*
 * These tests run the Player's start through Program.Main, then throw its Lua state away so that
 * each test loads its own GameMain.lua into a fresh one. Results come back from Lua globals read
 * with DoString. startGame and stopGame bracket a test: both work on the shared static
 * LuaScriptMgr.Instance and GameMain.InitLuased, and stopGame also deletes the temp directory. The
 * queue test reads RoleSearchPathQueue's private static current role through reflection.
 */
using System;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Reflection;
using UnityEngine;
using Xunit;

// Lua reaching C# through the binders (SandyLuaBinder's batches, SandyLuaBinderOne's binding by name), and the path queue.
public class BinderTests
{
    // The Player's start up to GameMain, with dir/Data/Lua/GameMain.lua. Its config points at a closed port (so the start
    // stays at the config step whatever serves 18080): the test takes the Lua steps itself.
    static GameMain startGame(string dir, string gameMainLua)
    {
        // Builds the Data layout the Player reads from, a Lua folder and a config folder, and
        // writes the test's own GameMain.lua into it.
        Directory.CreateDirectory(dir + "/Data/Lua");
        Directory.CreateDirectory(dir + "/Data/Resources/config");
        File.WriteAllText(dir + "/Data/Lua/GameMain.lua", gameMainLua);
        // Binding to port 0 lets the OS pick a free loopback port. Stopping the listener at once
        // leaves that endpoint with nothing listening on it.
        TcpListener closed = new TcpListener(IPAddress.Loopback, 0);
        closed.Start();
        string at = closed.LocalEndpoint.ToString();
        closed.Stop();
        string config = File.ReadAllText(Path.Combine(AppContext.BaseDirectory, "Resources/config/version.xml"));
        File.WriteAllText(dir + "/Data/Resources/config/version.xml", config.Replace("127.0.0.1:18080", at));
        // Runs three frames with --realtime false, keeping both the data path and the persistent
        // path inside the temp directory.
        Program.Main(new[] { "--frames", "3", "--realtime", "false", "--data", dir + "/Data", "--persistent", dir + "/P" });
        // Clears the quit flag before the test drives frames itself through PlayerHost.Frame.
        PlayerHost.quitRequested = false;
        Assert.NotNull(LuaScriptMgr.Instance);
        // The start's Lua state is destroyed and InitLuased is reset, so the test's own
        // StartLuaLoading begins from nothing.
        LuaScriptMgr.Instance.Destroy();
        GameMain.InitLuased = false;
        return GameMain.Instance();
    }

    /// <summary>
    /// Tears Lua down the same way startGame does, then deletes the temp directory recursively, so
    /// call it only once the test is done with files under dir.
    /// </summary>
    static void stopGame(string dir)
    {
        LuaScriptMgr.Instance.Destroy();
        GameMain.InitLuased = false;
        Directory.Delete(dir, true);
    }

    [Fact]
    public void After_the_last_batch_the_game_Lua_reaches_CSharp_through_the_binders()
    {
        // A GUID in "N" format, 32 hex digits with no dashes, gives each run its own directory.
        string dir = Path.Combine(Path.GetTempPath(), "binder-" + Guid.NewGuid().ToString("N"));
        // The Lua gathers every binding result into the table r and publishes it as the global
        // BinderResults for the C# side to read.
        GameMain gm = startGame(dir, @"
            GameMain = {}
            function GameMain.Start(main)
                local r = { main = main.name }
                r.root = UnityEngine.GameObject.Find('UI Root').name
                r.key = SandyCore.getKey()
                r.lang = SandyLuaIO.getLang()
                local ev = SandyEvent.New('listener')
                ev.mCachedCallback = function(e) r.event = e.name end
                ev:Execute(SandyEvent.New('fired'))
                r.http = StringUtils.isHTTP('http://127.0.0.1/')
                r.b64 = ToolUtils.base64Encode('abc')
                UnityEngine.GameObject.Find('BinderButton'):GetComponent('Button').onClick:AddListener(function() r.clicks = (r.clicks or 0) + 1 end)
                RalreLinMonoBehaviour.New():setTimeout(function(a, b) r.timer = a + b end, 0, 'BinderTests', 1, 2)
                r.ok, r.err = pcall(SandyLuaIO.getSpite, nil)
                BinderResults = r
            end");
        // The button has to exist before GameMain.Start runs, because the Lua finds it by name
        // with GameObject.Find.
        GameObject go = new GameObject("BinderButton");
        UnityEngine.UI.Button button = go.AddComponent<UnityEngine.UI.Button>();
        // The batch count is static (the batches run once a process): start it again for this state.
        typeof(SandyLuaBinder).GetField("Update_n", BindingFlags.NonPublic | BindingFlags.Static).SetValue(null, 0);
        // The Lua state is set up first and GameMain.lua is loaded after it; the frames below give
        // the binder batches time to finish.
        gm.StartLuaLoading();
        gm.loadMainLua();
        LuaScriptMgr mgr = LuaScriptMgr.Instance;
        // The `and` guard makes a read return nil, which is null here, while BinderResults is
        // still unset, rather than raising a Lua error.
        Func<string, object> result = k => mgr.DoString("return BinderResults and BinderResults." + k)[0];
        // Loops until the setTimeout callback, the last result to arrive, has written timer. The
        // 100-frame bound makes a stalled binder fail at the asserts instead of hanging.
        for (int i = 0; i < 100 && result("timer") == null; i++)
            PlayerHost.Frame();
        Assert.True(SandyLuaBinder.parserEnd());

        // Invoked from C# after Lua has added its listener, so clicks should count exactly one.
        button.onClick.Invoke();
        Assert.Equal(gm.name, result("main"));
        Assert.Equal("UI Root", result("root"));
        Assert.Equal(SandyCore.getKey(), result("key"));
        Assert.Equal(SandyLuaIO.getLang(), result("lang"));
        Assert.Equal("fired", result("event"));
        Assert.Equal(true, result("http"));
        Assert.Equal(ToolUtils.base64Encode("abc"), result("b64"));
        // Convert.ToInt64 lets the count compare equal whatever numeric type the Lua number comes
        // back as.
        Assert.Equal(1L, Convert.ToInt64(result("clicks")));
        // setFunction's params go to the Lua function one by one (DelegateFactory's creator), not as one array.
        Assert.Equal(3L, Convert.ToInt64(result("timer")));
        // A .NET exception inside a wrap reaches Lua as its message alone.
        Assert.Equal(false, result("ok"));
        // The expected text comes from a fresh NullReferenceException, so it matches the runtime's
        // own message wording.
        Assert.Equal(new NullReferenceException().Message, result("err"));

        UnityEngine.Object.Destroy(go);
        stopGame(dir);
    }

    [Fact]
    public void With_flag1_set_SandyLuaBinderOne_binds_a_class_when_Lua_asks_for_it_by_name()
    {
        // Start is empty: this test calls Lua directly and never runs loadMainLua.
        string dir = Path.Combine(Path.GetTempPath(), "binder-" + Guid.NewGuid().ToString("N"));
        GameMain gm = startGame(dir, "GameMain = {}\nfunction GameMain.Start(main) end\n");
        // flag1 is static, so the finally block resets it for the tests that follow.
        SandyLuaBinder.flag1 = true;
        try
        {
            gm.StartLuaLoading();
            // preBind bound SandyLuaIO and GameMain; the rest waits for registerCode.
            LuaScriptMgr.Instance.DoString(@"
                function lazy(main)
                    local before = ToolUtils
                    local bound = SandyLuaIO.registerCode('ToolUtils')
                    return before, bound, ToolUtils.base64Encode('abc'), SandyLuaIO.registerCode('NoSuchClass'), main:getRegisterCodeBool()
                end");
            // gm is passed in as the Lua `main` argument, which the Lua uses for
            // getRegisterCodeBool.
            object[] r = LuaScriptMgr.Instance.CallLuaFunction("lazy", gm);
            // The expected tuple: ToolUtils is nil before registration, registerCode returns true
            // for a known class, base64Encode works afterwards, an unknown name gives false, and
            // getRegisterCodeBool is true.
            Assert.Equal(new object[] { null, true, ToolUtils.base64Encode("abc"), false, true }, r);
        }
        finally
        {
            SandyLuaBinder.flag1 = false;
            stopGame(dir);
        }
    }

    /// <summary>
    /// An empty role type, used only for separate identities in the queue.
    /// </summary>
    class Role : ISandyRoleBase { }

    [Fact]
    public void RoleSearchPathQueue_runs_one_role_at_a_time_and_the_next_on_runEnd()
    {
        FieldInfo curr = typeof(RoleSearchPathQueue).GetField("currRunRole", BindingFlags.NonPublic | BindingFlags.Static);
        Role a = new Role(), b = new Role(), c = new Role();
        // The queue is static, so it is emptied before the test and again at its end.
        RoleSearchPathQueue.clear();
        RoleSearchPathQueue.add(a);
        RoleSearchPathQueue.add(b);
        RoleSearchPathQueue.add(c);
        // b is added a second time. The trace below runs a, b, c and then null, so the duplicate
        // never gets a turn of its own.
        RoleSearchPathQueue.add(b);
        // The first add starts a at once, with no runEnd needed.
        Assert.Same(a, curr.GetValue(null));
        // Only the running role's end moves the queue on.
        RoleSearchPathQueue.runEnd(c);
        Assert.Same(a, curr.GetValue(null));
        RoleSearchPathQueue.runEnd(a);
        Assert.Same(b, curr.GetValue(null));
        RoleSearchPathQueue.runEnd(b);
        Assert.Same(c, curr.GetValue(null));
        RoleSearchPathQueue.runEnd(c);
        Assert.Null(curr.GetValue(null));
        RoleSearchPathQueue.clear();
    }
}
