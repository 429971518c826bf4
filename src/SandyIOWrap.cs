using LuaInterface;

/// <summary>Lua binding for SandyIO, bound through the shared reflection-based registration.</summary>
public class SandyIOWrap
{
    public static void Register(LuaState L)
    {
        ReflectionWrap.Register(L, typeof(SandyIO), null);
    }
}
