/// <summary>
/// The touch layer of the UI (view gui/global/touch, over the other UI); GameMain shows and hides
/// it.
/// </summary>
public class SandyTouchUI : SandyComponent
{
}
