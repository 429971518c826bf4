using UnityEngine;

/// <summary>
/// Base of the per-frame effects (HEffectMaterialColor, HEffectRotation, HEffectSpriteAnim,
/// HEffectUVAnim). Each frame, unless paused, it adds the frame time to the run time and hands
/// both to _Run. Restore starts the run again from 0; HEffectReseter pauses and resumes it.
/// </summary>
public class HEffectBase : MonoBehaviour
{
    protected Transform _transCache;

    private float _runTime;
    private bool _isPause;

    protected virtual void Start()
    {
        _transCache = transform;
    }

    protected virtual void Update()
    {
        if (_isPause || _transCache == null)
        {
            return;
        }
        float frameTime = Time.deltaTime;
        _runTime += frameTime;
        _Run(_runTime, frameTime);
    }

    /// <summary>
    /// One frame of the effect: runTime is the time since the start (or the last Restore), without
    /// paused time; frameTime is this frame's share of it.
    /// </summary>
    protected virtual void _Run(float runTime, float frameTime)
    {
    }

    public virtual void Restore()
    {
        _runTime = 0;
    }

    public void Pause()
    {
        _isPause = true;
    }

    public void Resume()
    {
        _isPause = false;
    }
}
