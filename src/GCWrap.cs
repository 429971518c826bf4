using LuaInterface;

/// <summary>Lua binding for GC, bound through the shared reflection-based registration.</summary>
public class GCWrap
{
    public static void Register(LuaState L)
    {
        ReflectionWrap.Register(L, typeof(GC), null);
    }
}
