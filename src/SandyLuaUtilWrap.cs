using LuaInterface;

/// <summary>Lua binding for SandyLuaUtil, bound through the shared reflection-based registration.</summary>
public class SandyLuaUtilWrap
{
    public static void Register(LuaState L)
    {
        ReflectionWrap.Register(L, typeof(SandyLuaUtil), null);
    }
}
