using LuaInterface;

/// <summary>Lua binding for SandyTimeUtils, bound through the shared reflection-based registration.</summary>
public class SandyTimeUtilsWrap
{
    public static void Register(LuaState L)
    {
        ReflectionWrap.Register(L, typeof(SandyTimeUtils), null);
    }
}
