using LuaInterface;

/// <summary>Lua binding for ToolUtils, bound through the shared reflection-based registration.</summary>
public class ToolUtilsWrap
{
    public static void Register(LuaState L)
    {
        ReflectionWrap.Register(L, typeof(ToolUtils), null);
    }
}
