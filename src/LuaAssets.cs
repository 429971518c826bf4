/*
 * Component that stores Lua script TextAssets in luaBytes, with path strings kept in luaPaths.
 */
using UnityEngine;

public class LuaAssets : MonoBehaviour {

	public TextAsset[] luaBytes;
    public string[] luaPaths;
}
