/*
 * Each wrap class passes one core type and the type it is registered under to
 * ReflectionWrap.Register. The pairs form one chain: SandyGame under SandyBaseLua, SandyBaseLua
 * and SandyComponent under SandyMonoBehaviour, and SandyMonoBehaviour under
 * UnityEngine.MonoBehaviour.
 */
using LuaInterface;

// Lua bindings of the core base classes, bound through the shared reflection-based registration.

public class SandyMonoBehaviourWrap
{
    public static void Register(LuaState L)
    {
        ReflectionWrap.Register(L, typeof(SandyMonoBehaviour), typeof(UnityEngine.MonoBehaviour));
    }
}

public class SandyComponentWrap
{
    public static void Register(LuaState L)
    {
        ReflectionWrap.Register(L, typeof(SandyComponent), typeof(SandyMonoBehaviour));
    }
}

public class SandyBaseLuaWrap
{
    public static void Register(LuaState L)
    {
        ReflectionWrap.Register(L, typeof(SandyBaseLua), typeof(SandyMonoBehaviour));
    }
}

public class RalreLinMonoBehaviourWrap
{
    public static void Register(LuaState L)
    {
        // This class, DisposeData and SandyManaBase are registered under System.Object, not under
        // any Unity type.
        ReflectionWrap.Register(L, typeof(RalreLinMonoBehaviour), typeof(System.Object));
    }
}

public class DisposeDataWrap
{
    public static void Register(LuaState L)
    {
        ReflectionWrap.Register(L, typeof(DisposeData), typeof(System.Object));
    }
}

public class SandyManaBaseWrap
{
    public static void Register(LuaState L)
    {
        ReflectionWrap.Register(L, typeof(SandyManaBase), typeof(System.Object));
    }
}

public class SandyGameWrap
{
    public static void Register(LuaState L)
    {
        ReflectionWrap.Register(L, typeof(SandyGame), typeof(SandyBaseLua));
    }
}
