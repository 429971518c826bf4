using LuaInterface;

/// <summary>Lua binding for GameSaveData, bound through the shared reflection-based registration.</summary>
public class GameSaveDataWrap
{
    public static void Register(LuaState L)
    {
        ReflectionWrap.Register(L, typeof(GameSaveData), null);
    }
}
