using System.Collections.Generic;
using LuaInterface;

/// <summary>
/// The Lua chunks of lua.zip and of the update packages, kept in memory by module name ("game.util"
/// for game/util.lua). The new loader keeps them compiled (luacacheNew), the old one as bytes
/// (luacache). RegisterFunc puts every chunk into package.preload, so `require "GameMain"` runs the
/// cached chunk.
/// </summary>
public class SandyLuaInit
{
    public static readonly SandyLuaInit Instance = new SandyLuaInit();

    public static Dictionary<string, byte[]> luacache = new Dictionary<string, byte[]>();
    public static Dictionary<string, LuaFunction> luacacheNew = new Dictionary<string, LuaFunction>();

    /// <summary>The module name of a file in lua.zip or a package: "game/util.lua" gives "game.util".</summary>
    public static string getKey(string path)
    {
        return path.Split('.')[0].Replace('/', '.');
    }

    public void RegisterFunc()
    {
        LuaScriptMgr.Instance.Init();
        LuaState ls = LuaScriptMgr.Instance.getLuaStateNew();
        LuaTable preload = ls.GetTable("package.preload");
        if (luacacheNew != null)
        {
            foreach (KeyValuePair<string, LuaFunction> kv in luacacheNew)
            {
                preload[kv.Key] = kv.Value;
            }
        }
        if (luacache != null)
        {
            foreach (KeyValuePair<string, byte[]> kv in luacache)
            {
                if (ls.LuaLoadBuffer(kv.Value, kv.Value.Length, kv.Key) == 0)
                {
                    preload[kv.Key] = ls.GetFunction(ls.ToLuaRef());
                }
                else
                {
                    SandyDebug.LogError("lua chunk", kv.Key, ls.LuaToString(-1));
                    ls.LuaPop(1);
                }
            }
        }
        preload.Dispose();
    }
}
