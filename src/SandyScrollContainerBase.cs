/// <summary>
/// Base of the scrolling item containers (horizontal and vertical, driven from Lua).
/// </summary>
public class SandyScrollContainerBase : SandyContainerComponent
{
    /// <summary>
    /// Feature switch flag_112 from the version data.
    /// </summary>
    public static bool flag12;
}
