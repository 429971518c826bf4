public class SandyTextUtils
{
    /// <summary>True when the text holds a Chinese character (the same test as StringUtils.isChinaChar).</summary>
    public static bool haveChinaChar(string s)
    {
        return StringUtils.isChinaChar(s);
    }
}
