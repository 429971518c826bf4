/// <summary>
/// Photo-pick settings set from Lua: with uploadEnabled a picked photo is uploaded as the icon
/// at once, otherwise the game is told that picking ended (SDK.OnSelectImagePath).
/// </summary>
public static class tailor
{
    public static bool uploadEnabled = false;
}
