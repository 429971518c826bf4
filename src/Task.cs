using System.Collections;
using UnityEngine;

/// <summary>
/// Runs a coroutine without a MonoBehaviour of its own: it starts on the next frame on TimeManager's runner
/// object and runs to its end unless stopped. While the game is paused (TimeManager.paused) it
/// waits, unless setSkipPause(true).
/// </summary>
public class Task
{
    readonly IEnumerator routine;
    bool stopped;
    bool skipPause;

    public Task(IEnumerator c)
    {
        routine = c;
        TimeManager.Instance().getRunner().StartCoroutine(wrapper());
    }

    public void Stop()
    {
        stopped = true;
    }

    public void setSkipPause(bool b)
    {
        skipPause = b;
    }

    IEnumerator wrapper()
    {
        // The routine's first step waits for the next frame, so the caller holds the Task (SandyLoader keeps it in
        // loadTask and its routine checks that) before the routine runs.
        yield return null;
        while (!stopped)
        {
            while (!skipPause && TimeManager.paused && !stopped)
            {
                yield return null;
            }
            if (stopped || !routine.MoveNext())
            {
                break;
            }
            yield return routine.Current;
        }
    }
}
