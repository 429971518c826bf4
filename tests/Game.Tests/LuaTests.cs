/*
 * Exercises LuaScriptMgr end to end on a fresh temp folder per test. startLua points PlayerHost at
 * the folder, adds the manager to a new "UI Root" object and initialises it through
 * LuaScriptMgr.Instance; stopLua destroys the object and deletes the folder. Between those calls
 * the tests load scripts from strings and from Lua files, call dotted Lua functions from C#
 * (directly and through SandyCallLuaTool's per-domain lookup), and drive engine types through
 * wraps registered into the manager's LuaState.
 */
using System.IO;
using LuaInterface;
using UnityEngine;
using Xunit;

// Lua through LuaScriptMgr, the component GameMain adds to "UI Root".
public class LuaTests
{
    static LuaScriptMgr startLua(string data)
    {
        // Creating Lua/game also creates the temp root, so the files written later have a folder
        // and require('game.util') finds its directory.
        Directory.CreateDirectory(data + "/Lua/game");
        // The paths are set before the manager exists, so its Init sees this folder.
        PlayerHost.SetPaths(data, data + "/StreamingAssets", data + "/Persistent");
        LuaScriptMgr mgr = new GameObject("UI Root").AddComponent<LuaScriptMgr>();
        // Init goes through the static Instance, so the test relies on AddComponent having made
        // this manager the instance.
        LuaScriptMgr.Instance.Init();
        return mgr;
    }

    static void stopLua(LuaScriptMgr mgr, string data)
    {
        Object.Destroy(mgr.gameObject);
        // Destroy takes effect on a later frame, so one frame runs before the folder is deleted.
        PlayerHost.Frame();
        Directory.Delete(data, true);
    }

    static string tempDir()
    {
        // A GUID in "N" form keeps each test's folder apart; startLua creates it.
        return Path.Combine(Path.GetTempPath(), "lua-" + System.Guid.NewGuid().ToString("N"));
    }

    [Fact]
    public void Scripts_run_from_strings_and_from_the_Lua_folder_and_errors_come_back_as_LuaException()
    {
        string data = tempDir();
        LuaScriptMgr mgr = startLua(data);
        File.WriteAllText(data + "/Lua/GameMain.lua", "GameMain = { started = 0 }\nfunction GameMain.Start(n) GameMain.started = n end\n");
        File.WriteAllText(data + "/Lua/game/util.lua", "return { twice = function(x) return x * 2 end }\n");
        mgr.loadLuas();
        mgr.DoFile("GameMain");
        mgr.CallLuaFunction2("GameMain.Start", 7);
        mgr.DoString("Twice = require('game.util').twice", "test");
        // Twice is the global the chunk above set, so 21 doubles to 42; Convert.ToInt64 accepts
        // whichever numeric type the Lua number comes back as.
        Assert.Equal(42L, System.Convert.ToInt64(mgr.CallLuaFunction("Twice", 21)[0]));
        // Indexing a nil local raises a Lua error that surfaces as LuaException, and its message
        // carries the chunk name given to DoString.
        LuaException e = Assert.Throws<LuaException>(() => mgr.DoString("local t = nil; return t.field", "broken"));
        Assert.Contains("broken", e.Message);
        e = Assert.Throws<LuaException>(() => mgr.DoString("error('boom')", "broken"));
        Assert.Contains("boom", e.Message);
        // This assert only passes if the state survived both errors and GameMain.Start(7) set the
        // field.
        mgr.DoString("assert(GameMain.started == 7)", "still alive");
        stopLua(mgr, data);
    }

    [Fact]
    public void CSharp_calls_dotted_Lua_functions_and_gets_their_results()
    {
        string data = tempDir();
        LuaScriptMgr mgr = startLua(data);
        mgr.DoString("M = { sub = {} }\nfunction M.add(a, b) return a + b end\nfunction M.sub.name(s) return 'n:' .. s end\nfunction M.half(x) return x / 2 end\nfunction M.isBig(x) return x > 10 end\nfunction M.count(...) return select('#', ...) end", "setup");
        Assert.Equal(5L, System.Convert.ToInt64(mgr.CallLuaFunction("M.add", 2, 3)[0]));
        Assert.Equal("n:a", mgr.CallLuaFunction2("M.sub.name", "a")[0]);
        Assert.Equal(5, SandyCallLuaTool.callLuaReInt("M.add", 2, 3, SceneEnum.scene0));
        Assert.Equal("n:x", SandyCallLuaTool.callLuaReStr("M.sub.name", "x", SceneEnum.scene0));
        Assert.Equal(1.5f, SandyCallLuaTool.callLuaReFloat("M.half", 3, SceneEnum.scene0));
        Assert.True(SandyCallLuaTool.callLuaReBool("M.isBig", 11, SceneEnum.scene0));
        // 3000000000 does not fit an int, so the sum 6000000000 checks the long path end to end.
        Assert.Equal(6000000000L, SandyCallLuaTool.callLuaReLong("M.add", 3000000000L, 3000000000L, SceneEnum.scene0));
        // The last argument names the domain, it is not passed to Lua.
        Assert.Equal(2, SandyCallLuaTool.callLuaReInt("M.count", "a", "b", "scene"));
        // Functions are kept per domain until disposeByDomain, then looked up again.
        mgr.DoString("function M.add(a, b) return a * b end", "redefine");
        // Still 5: the scene0 domain keeps the M.add it found first, so the new body is not seen
        // there.
        Assert.Equal(5, SandyCallLuaTool.callLuaReInt("M.add", 2, 3, SceneEnum.scene0));
        // A domain with nothing cached looks the function up afresh and gets the new body, 2 * 3 =
        // 6.
        Assert.Equal(6, SandyCallLuaTool.callLuaReInt("M.add", 2, 3, "other"));
        mgr.disposeByDomain(SceneEnum.scene0);
        // Once disposeByDomain clears scene0, the lookup is repeated and gives 6 there too.
        Assert.Equal(6, SandyCallLuaTool.callLuaReInt("M.add", 2, 3, SceneEnum.scene0));
        // An unknown function gives null instead of an exception.
        Assert.Null(mgr.CallLuaFunction("M.missing"));
        stopLua(mgr, data);
    }

    [Fact]
    public void Lua_drives_engine_types_through_the_first_commit_wraps()
    {
        string data = tempDir();
        LuaScriptMgr mgr = startLua(data);
        LuaState L = mgr.getLuaStateNew();
        // The same module layout as LuaBinder.Bind.
        L.BeginModule(null);
        LuaInterface_DebuggerWrap.Register(L);
        L.BeginModule("UnityEngine");
        UnityEngine_LineRendererWrap.Register(L);
        UnityEngine_MeshWrap.Register(L);
        UnityEngine_TextureFormatWrap.Register(L);
        UnityEngine_FontStyleWrap.Register(L);
        L.BeginModule("UI");
        // Nesting gives the Lua path UnityEngine.UI.Slider.Direction; each BeginModule is closed
        // by one EndModule below, innermost first.
        L.BeginModule("Slider");
        UnityEngine_UI_Slider_DirectionWrap.Register(L);
        L.EndModule();
        L.EndModule();
        L.EndModule();
        L.EndModule();
        mgr.DoString(@"
            function makeMesh()
                local m = UnityEngine.Mesh.New()
                m.vertices = { {x = 0, y = 0, z = 0}, {x = 2, y = 0, z = 0}, {x = 0, y = 4, z = -2} }
                m:SetTriangles({ 0, 1, 2 }, 0)
                m:RecalculateBounds()
                assert(m.vertexCount == 3)
                assert(m:GetTriangles(0).Length == 3)
                Debugger.Log('mesh {0}', m.vertexCount)
                return m, m.bounds
            end
            function enums()
                return UnityEngine.FontStyle.Bold, UnityEngine.TextureFormat.RGBA32, UnityEngine.UI.Slider.Direction.TopToBottom
            end
            function badCall(m) return pcall(function() m:SetTriangles('x', 0) end) end
            function isBold(v) return v == UnityEngine.FontStyle.Bold end", "wraps");
        object[] made = mgr.CallLuaFunction("makeMesh");
        Mesh mesh = (Mesh)made[0];
        Assert.Equal(new Vector3(2, 0, 0), mesh.vertices[1]);
        Assert.Equal(new[] { 0, 1, 2 }, mesh.triangles);
        // After RecalculateBounds the vertices span x 0..2, y 0..4 and z -2..0, so the center is
        // (1, 2, -1).
        Assert.Equal(new Vector3(1, 2, -1), ((Bounds)made[1]).center);
        // The enum values come back into C# as their real enum types, so they compare equal to the
        // C# constants.
        Assert.Equal(new object[] { FontStyle.Bold, TextureFormat.RGBA32, UnityEngine.UI.Slider.Direction.TopToBottom }, mgr.CallLuaFunction("enums"));
        Assert.Equal(true, mgr.CallLuaFunction("isBold", FontStyle.Bold)[0]);
        // A string where SetTriangles wants an array makes the wrap raise a Lua error; pcall turns
        // it into false plus a message naming the method.
        object[] bad = mgr.CallLuaFunction("badCall", mesh);
        Assert.Equal(false, bad[0]);
        Assert.Contains("SetTriangles", (string)bad[1]);
        stopLua(mgr, data);
    }
}
