/*
 * Four wrapper classes each pass one type to ReflectionWrap.Register on a given LuaState. The
 * second argument is SandyComponent for SDK, SandyMonoBehaviour for GMEVoiceManager, and null for
 * tailor and uploadingPhoto.
 */
using LuaInterface;

/// <summary>Lua bindings of the SDK and voice types, bound through the shared reflection-based registration.</summary>
public class SDKWrap
{
    public static void Register(LuaState L)
    {
        ReflectionWrap.Register(L, typeof(SDK), typeof(SandyComponent));
    }
}

public class GMEVoiceManagerWrap
{
    public static void Register(LuaState L)
    {
        ReflectionWrap.Register(L, typeof(GMEVoiceManager), typeof(SandyMonoBehaviour));
    }
}

public class tailorWrap
{
    public static void Register(LuaState L)
    {
        ReflectionWrap.Register(L, typeof(tailor), null);
    }
}

public class uploadingPhotoWrap
{
    public static void Register(LuaState L)
    {
        ReflectionWrap.Register(L, typeof(uploadingPhoto), null);
    }
}
