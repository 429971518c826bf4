/// <summary>
/// UI text helpers.
/// </summary>
public class UGUITools
{
    /// <summary>
    /// True when the text holds an emoji: a character outside the basic plane (a surrogate pair),
    /// a symbol or dingbat from U+2600 to U+27BF, or an emoji variation selector.
    /// </summary>
    public static bool containsEmoji(string source)
    {
        foreach (char c in source)
        {
            if (char.IsSurrogate(c) || (c >= 0x2600 && c <= 0x27BF) || c == 0xFE0F)
                return true;
        }
        return false;
    }

    /// <summary>
    /// The object's path from its root, such as "UIRoot/panel/btnOK"; empty for none.
    /// </summary>
    public static string GetHierarchy(UnityEngine.GameObject obj)
    {
        if (obj == null)
        {
            return string.Empty;
        }
        string path = obj.name;
        for (UnityEngine.Transform t = obj.transform.parent; t != null; t = t.parent)
        {
            path = t.name + "/" + path;
        }
        return path;
    }
}
