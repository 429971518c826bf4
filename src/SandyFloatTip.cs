using UnityEngine;

/// <summary>
/// A floating tooltip panel; Lua shows it with a SandyTooltipData.
/// </summary>
public class SandyFloatTip : SandyComponent
{
}

/// <summary>
/// What a SandyFloatTip shows and where it starts.
/// </summary>
public class SandyTooltipData
{
    public Vector3 fromPos;
    public string info;
}
