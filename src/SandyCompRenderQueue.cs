/// <summary>
/// Spreads component refresh work over frames: setUpdateTotal sets how many frames a job may wait,
/// how many jobs may wait (-1: no limit) and how many run each frame. Nothing in this project
/// queues a job, so Update has nothing to run.
/// </summary>
public class SandyCompRenderQueue
{
    static int updateTotal = 60;
    static int maxTotal = -1;
    static int perFrame = 5;

    public static void setUpdateTotal(int n1, int n2, int n3)
    {
        updateTotal = n1;
        maxTotal = n2;
        perFrame = n3;
    }

    public static void Update()
    {
    }
}
