/*
 * Declares an empty class with a no-op constructor and no state.
 */
using UnityEngine;

public class GameLuaIO
{
    public GameLuaIO()
    {

    }
}
