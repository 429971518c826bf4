using System;
using LuaInterface;

/// <summary>
/// Lua binding for LuaInterface.Debugger (Log, LogWarning, LogError, useLog), bound through the shared
/// reflection-based registration. LuaBinder calls Register inside L.BeginModule("LuaInterface").
/// </summary>
public class LuaInterface_DebuggerWrap
{
    public static void Register(LuaState L)
    {
        ReflectionWrap.Register(L, typeof(LuaInterface.Debugger), null);
    }
}
