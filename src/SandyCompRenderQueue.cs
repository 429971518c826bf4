using System;
using System.Collections.Generic;

/// <summary>
/// Spreads component refresh work over frames: each frame runs up to perFrame queued jobs, and at
/// most maxTotal jobs wait (the oldest is dropped beyond that; -1 means no limit). A job waiting
/// longer than updateTotal frames runs at once.
/// </summary>
public class SandyCompRenderQueue
{
    static int updateTotal = 60;
    static int maxTotal = -1;
    static int perFrame = 5;

    class Job
    {
        public Action fun;
        public int frame;
    }

    static readonly List<Job> jobs = new List<Job>();
    static int frame_n;

    public static void setUpdateTotal(int n1, int n2, int n3)
    {
        updateTotal = n1;
        maxTotal = n2;
        perFrame = n3;
    }

    public static void add(Action fun)
    {
        Job j = new Job();
        j.fun = fun;
        j.frame = frame_n;
        jobs.Add(j);
        if (maxTotal >= 0 && jobs.Count > maxTotal)
        {
            jobs.RemoveAt(0);
        }
    }

    public static void Update()
    {
        frame_n++;
        int n = 0;
        while (jobs.Count > 0 && (n < perFrame || frame_n - jobs[0].frame >= updateTotal))
        {
            Job j = jobs[0];
            jobs.RemoveAt(0);
            j.fun();
            n++;
        }
    }
}
