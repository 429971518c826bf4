/// <summary>
/// Spreads component refresh work over frames: setUpdateTotal gives how many frames a job may wait,
/// how many jobs may wait (-1: no limit) and how many run each frame. Nothing in this project
/// queues a job, so neither method has anything to keep or run.
/// </summary>
public class SandyCompRenderQueue
{
    public static void setUpdateTotal(int n1, int n2, int n3)
    {
    }

    public static void Update()
    {
    }
}
