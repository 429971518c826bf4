using UnityEngine;
using com.tencent.pandora;

/// <summary>
/// Has no members, so constructing it does nothing.
/// </summary>
public class GameLuaIO
{
    public GameLuaIO()
    {

    }
}
