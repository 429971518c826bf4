using LuaInterface;

/// <summary>Lua binding for StringUtils, bound through the shared reflection-based registration.</summary>
public class StringUtilsWrap
{
    public static void Register(LuaState L)
    {
        ReflectionWrap.Register(L, typeof(StringUtils), null);
    }
}
