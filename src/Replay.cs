using UnityEngine;

/// <summary>
/// The replay component that GameMain.getReplay adds once to the UI root and hands to Lua. Its Lua
/// surface (ReplayWrap) is not in the first commit, so it declares no member beyond MonoBehaviour.
/// </summary>
public class Replay : MonoBehaviour
{
}
