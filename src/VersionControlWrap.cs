using LuaInterface;

/// <summary>Lua binding for VersionControl, bound through the shared reflection-based registration.</summary>
public class VersionControlWrap
{
    public static void Register(LuaState L)
    {
        ReflectionWrap.Register(L, typeof(VersionControl), null);
    }
}
