/// <summary>
/// Subclass of ServerCodeProxy that adds no members or behaviour of its own.
/// </summary>
public class BattleServerCode : ServerCodeProxy
{
    public BattleServerCode()
    {
    }
}
