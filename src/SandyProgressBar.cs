using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// A progress bar over the Slider on its object, value 0 to 1. Every change of value dispatches
/// onProgressEvent with the value as data; tweenToVal moves it there over a time, frame by frame.
/// </summary>
public class SandyProgressBar : SandyComponent
{
    private Slider _slider;
    private float _value;
    private float _tweenFrom;
    private float _tweenTo;
    private float _tweenTime;
    private float _tweenElapsed;
    private int _tween_n;

    protected override void myAwake()
    {
        if (_myAwake)
        {
            return;
        }
        base.myAwake();
        _slider = GetComponent<Slider>();
        if (_slider != null)
        {
            _value = _slider.normalizedValue;
        }
    }

    public float value
    {
        get
        {
            myAwake();
            return _value;
        }
        set
        {
            myAwake();
            _value = Mathf.Clamp01(value);
            if (_slider != null)
            {
                _slider.normalizedValue = _value;
            }
            SandyEvent evt = new SandyEvent(SandyEventEnum.onProgressEvent);
            evt.target = this;
            evt.data = _value;
            dispatchEvent(evt);
        }
    }

    /// <summary>
    /// Moves the value linearly from where it is to val over tim seconds. A tween already running
    /// is replaced.
    /// </summary>
    public void tweenToVal(float val, float tim)
    {
        stopTween();
        if (tim <= 0)
        {
            value = val;
            return;
        }
        _tweenFrom = value;
        _tweenTo = Mathf.Clamp01(val);
        _tweenTime = tim;
        _tweenElapsed = 0;
        _tween_n = TimeManager.Instance().addFrameListener(_tweenUpdate, "SandyProgressBar/" + gameObject.name);
    }

    private void _tweenUpdate(params object[] args)
    {
        _tweenElapsed += Time.deltaTime;
        float t = Mathf.Clamp01(_tweenElapsed / _tweenTime);
        value = _tweenFrom + (_tweenTo - _tweenFrom) * t;
        if (t >= 1)
        {
            stopTween();
        }
    }

    public void stopTween()
    {
        if (_tween_n > 0)
        {
            TimeManager.Instance().removeFrameListener(_tween_n);
            _tween_n = 0;
        }
    }
}
