/// <summary>
/// How flowersManager's petals move across the screen.
/// </summary>
public enum FlowerType
{
    Down,
    Upward,
    Sloping_left,
    Sloping_right,
}
