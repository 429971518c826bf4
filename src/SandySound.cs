using UnityEngine;

/// <summary>
/// One sound object under SandyCore.soundObj, made by SandyLuaIO.addAudioSource; Lua plays its
/// AudioSource.
/// </summary>
public class SandySound : MonoBehaviour
{
    public AudioSource audioSc;
}
