using LuaInterface;

/// <summary>Lua binding for SandyMathUtils, bound through the shared reflection-based registration.</summary>
public class SandyMathUtilsWrap
{
    public static void Register(LuaState L)
    {
        ReflectionWrap.Register(L, typeof(SandyMathUtils), null);
    }
}
