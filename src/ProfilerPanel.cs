using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// The profiler on the main scene's "profile" object: measures frames per second (and, with cpu,
/// the frame time) every half second, and lists them with the memory in use.
/// </summary>
public class ProfilerPanel : MonoBehaviour
{
    public static ProfilerPanel profile;

    /// <summary>Also report the time a frame takes.</summary>
    public bool cpu;

    static int fps = 30;
    static float frameMs;
    static int frames;
    static float lastTime = -1f;

    public static int getFps()
    {
        return fps;
    }

    /// <summary>Counts this frame; called every frame from SandyGame.Update.</summary>
    public static void UpdateFps()
    {
        float now = Time.realtimeSinceStartup;
        if (lastTime < 0f)
        {
            lastTime = now;
            return;
        }
        frames++;
        float passed = now - lastTime;
        if (passed >= 0.5f)
        {
            fps = Mathf.RoundToInt(frames / passed);
            frameMs = passed * 1000f / frames;
            frames = 0;
            lastTime = now;
        }
    }

    public List<string> getGUIStr()
    {
        List<string> l = new List<string>();
        l.Add("fps:" + fps);
        if (cpu)
        {
            l.Add("cpu:" + frameMs.ToString("F1") + "ms");
        }
        l.Add("mem:" + (System.GC.GetTotalMemory(false) / 1024 / 1024) + "MB");
        return l;
    }
}
