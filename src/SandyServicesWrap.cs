using LuaInterface;

/// <summary>Lua binding for SandyServices, bound through the shared reflection-based registration.</summary>
public class SandyServicesWrap
{
    public static void Register(LuaState L)
    {
        ReflectionWrap.Register(L, typeof(SandyServices), null);
    }
}
