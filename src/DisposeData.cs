/// <summary>
/// Base of data objects that Lua and C# release explicitly: Dispose marks them disposed once.
/// </summary>
public class DisposeData
{
    public bool isDispose;

    public virtual void Dispose()
    {
        isDispose = true;
    }
}
