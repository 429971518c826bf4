/// <summary>
/// A text area (the notice area of the loading screen); its content is set from Lua.
/// </summary>
public class SandyTextArea : SandyTextImgAreaBase
{
}
