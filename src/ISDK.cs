/// <summary>
/// Marks the component that bridges the game and the native SDK (SDK).
/// </summary>
public interface ISDK
{
}
