using System.Collections.Generic;
using UnityEngine;
using LuaInterface;

/// <summary>
/// Holds the game's Lua state. GameMain adds it to "UI Root"; Init makes the state (and DelegateFactory's creators), loadLuas
/// points require at the Lua folder, and C# calls Lua functions by their dotted names. Functions
/// looked up under a domain (a scene or popup name) are released by disposeByDomain.
/// </summary>
public class LuaScriptMgr : MonoBehaviour
{
    public static LuaScriptMgr Instance;

    private LuaState lua;
    private Dictionary<string, Dictionary<string, LuaFunction>> domainFuncs = new Dictionary<string, Dictionary<string, LuaFunction>>();

    private static string luaDir
    {
        get { return Application.dataPath + "/Lua"; }
    }

    void Awake()
    {
        Instance = this;
        // The state exists from the start: the lua.zip unpacker compiles its chunks into it before StartLuaLoading.
        Init();
    }

    public void Init()
    {
        if (lua != null)
            return;
        lua = new LuaState();
        DelegateFactory.Init();
    }

    public LuaState getLuaStateNew()
    {
        return lua;
    }

    public void loadLuas()
    {
        lua.AddSearchPath(luaDir);
    }

    public object[] DoString(string chunk, string chunkName = "LuaScriptMgr")
    {
        return lua.DoString(chunk, chunkName);
    }

    public object[] DoFile(string fileName)
    {
        return lua.DoFile(luaDir + "/" + fileName.Replace('.', '/') + ".lua");
    }

    public LuaFunction GetLuaFunction(string name, string domain = "")
    {
        if (lua == null)
            return null;
        if (domain == null)
            domain = string.Empty;
        Dictionary<string, LuaFunction> funcs;
        if (!domainFuncs.TryGetValue(domain, out funcs))
        {
            funcs = new Dictionary<string, LuaFunction>();
            domainFuncs[domain] = funcs;
        }
        LuaFunction func;
        if (!funcs.TryGetValue(name, out func))
        {
            func = lua.GetFunction(name);
            if (func == null)
            {
                Debug.LogError("Lua function " + name + " not exists");
                return null;
            }
            funcs[name] = func;
        }
        return func;
    }

    public object[] CallLuaFunction(string name, params object[] args)
    {
        LuaFunction func = GetLuaFunction(name);
        if (func == null)
            return null;
        return func.Call(args);
    }

    public object[] CallLuaFunction2(string name, object arg)
    {
        return CallLuaFunction(name, arg);
    }

    public void disposeByDomain(string domain)
    {
        Dictionary<string, LuaFunction> funcs;
        if (domain == null || !domainFuncs.TryGetValue(domain, out funcs))
            return;
        domainFuncs.Remove(domain);
        foreach (LuaFunction func in funcs.Values)
        {
            func.Dispose();
        }
    }

    public void LuaGC()
    {
        if (lua != null)
            lua.Collect();
    }

    public void Destroy()
    {
        if (lua == null)
            return;
        domainFuncs.Clear();
        lua.Dispose();
        lua = null;
    }

    void OnDestroy()
    {
        Destroy();
        if (Instance == this)
            Instance = null;
    }
}
