using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Base of the Tween* components: while enabled it runs its factor from 0 to 1 over duration
/// (after delay), samples the value each frame, and at the end disables itself and calls
/// onFinished. ResetToBeginning puts the start value back; PlayForward (re)starts it.
/// </summary>
public abstract class UITweener : MonoBehaviour
{
    public float duration = 1f;
    public float delay = 0f;
    public List<EventDelegate> onFinished = new List<EventDelegate>();

    private float mFactor = 0f;
    private float mDelayLeft = -1f;

    public void ResetToBeginning()
    {
        mFactor = 0f;
        mDelayLeft = delay;
        Sample(0f);
    }

    public void PlayForward()
    {
        if (mFactor >= 1f)
        {
            ResetToBeginning();
        }
        if (mDelayLeft < 0f)
        {
            mDelayLeft = delay;
        }
        enabled = true;
    }

    protected virtual void Update()
    {
        float dt = Time.deltaTime;
        if (mDelayLeft > 0f)
        {
            mDelayLeft -= dt;
            if (mDelayLeft > 0f)
            {
                return;
            }
            dt = -mDelayLeft;
        }
        mDelayLeft = 0f;
        mFactor = duration > 0f ? Mathf.Clamp01(mFactor + dt / duration) : 1f;
        Sample(mFactor);
        if (mFactor >= 1f)
        {
            enabled = false;
            mDelayLeft = -1f;
            EventDelegate.Execute(onFinished);
        }
    }

    /// <summary>Puts the value at factor (0 start, 1 end) on the target.</summary>
    protected abstract void Sample(float factor);

    /// <summary>The component of that type on go (added if missing), set to run from its current value.</summary>
    protected static T Begin<T>(GameObject go, float duration) where T : UITweener
    {
        T comp = go.GetComponent<T>();
        if (comp == null)
        {
            comp = go.AddComponent<T>();
        }
        comp.duration = duration;
        comp.mFactor = 0f;
        comp.mDelayLeft = comp.delay;
        comp.enabled = true;
        return comp;
    }
}
