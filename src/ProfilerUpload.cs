using UnityEngine;

/// <summary>
/// Sends profiler messages while a profiling session has this component in the scene (instance is
/// null otherwise, and SandyLuaIO.sendProfilerMsg drops the message). Messages go to the profile log.
/// </summary>
public class ProfilerUpload : MonoBehaviour
{
    public static ProfilerUpload instance;

    void Awake()
    {
        instance = this;
    }

    void OnDestroy()
    {
        if (instance == this)
        {
            instance = null;
        }
    }

    public void sendMsg(int tp, string s)
    {
        SandyDebug.profileLog("ProfilerUpload", tp, s);
    }
}
