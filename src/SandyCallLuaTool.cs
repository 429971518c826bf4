using System;

/// <summary>
/// Calls a dotted Lua function from C#. The last argument of every call is the domain (a scene
/// name) the function is cached under, so LuaScriptMgr.disposeByDomain can release it; the
/// arguments before it go to Lua.
/// </summary>
public class SandyCallLuaTool
{
    public static object[] callLua(string funName, params object[] args)
    {
        if (LuaScriptMgr.Instance == null)
            return null;
        string domain = args.Length > 0 ? args[args.Length - 1] as string : null;
        LuaInterface.LuaFunction func = LuaScriptMgr.Instance.GetLuaFunction(funName, domain);
        if (func == null)
            return null;
        object[] luaArgs = new object[Math.Max(args.Length - 1, 0)];
        Array.Copy(args, luaArgs, luaArgs.Length);
        return func.Call(luaArgs);
    }

    private static object callLuaRe(string funName, object[] args)
    {
        object[] rets = callLua(funName, args);
        if (rets == null || rets.Length == 0)
            return null;
        return rets[0];
    }

    public static string callLuaReStr(string funName, params object[] args)
    {
        object ret = callLuaRe(funName, args);
        return ret == null ? string.Empty : ret.ToString();
    }

    public static int callLuaReInt(string funName, params object[] args)
    {
        object ret = callLuaRe(funName, args);
        return ret == null ? 0 : Convert.ToInt32(ret);
    }

    public static float callLuaReFloat(string funName, params object[] args)
    {
        object ret = callLuaRe(funName, args);
        return ret == null ? 0f : Convert.ToSingle(ret);
    }

    public static long callLuaReLong(string funName, params object[] args)
    {
        object ret = callLuaRe(funName, args);
        return ret == null ? 0L : Convert.ToInt64(ret);
    }

    public static bool callLuaReBool(string funName, params object[] args)
    {
        object ret = callLuaRe(funName, args);
        return ret is bool && (bool)ret;
    }
}
