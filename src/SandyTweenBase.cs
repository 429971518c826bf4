using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// A tween that Lua builds with New(target, duration): after delay seconds it runs from fromPos to
/// toPos over duration seconds, eased by methodType, and dispatches onCompleteEvent on itself at the
/// end. The base moves the target's localPosition; the subclasses apply the value elsewhere.
/// repeatBool starts it again from the beginning, repeatTeverseBool plays it back and forth, and
/// reverseBool runs it from toPos to fromPos. Running tweens are stepped each frame through one
/// TimeManager frame listener.
/// </summary>
public class SandyTweenBase : RalreLinMonoBehaviour
{
    /// <summary>methodType values: the easing of the 0..1 progress.</summary>
    public const int METHOD_LINEAR = 0;
    public const int METHOD_EASE_IN = 1;
    public const int METHOD_EASE_OUT = 2;
    public const int METHOD_EASE_IN_OUT = 3;

    private static List<SandyTweenBase> _tweens = new List<SandyTweenBase>();
    private static int _frameId;

    public GameObject target;
    public Vector3 fromPos;
    public Vector3 toPos;
    public float duration;
    public float delay;
    public int methodType = METHOD_LINEAR;
    public bool repeatBool;
    public bool repeatTeverseBool;
    public bool reverseBool;
    /// <summary>The caller's own number for this tween; the tween does not use it.</summary>
    public int tweenIndex;

    protected bool _running;
    protected bool _paused;
    protected bool _unscaledTime;
    protected float _delayTime;
    protected float _passTime;

    public SandyTweenBase(GameObject target, float duration)
    {
        this.target = target;
        this.duration = duration;
    }

    /// <summary>fromPos as "x,y,z"; a string sets the numbers it has, the rest become 0.</summary>
    public string fromPoss
    {
        get { return posToString(fromPos); }
        set { fromPos = stringToPos(value); }
    }

    public string toPoss
    {
        get { return posToString(toPos); }
        set { toPos = stringToPos(value); }
    }

    public override GameObject getGameObject()
    {
        return target;
    }

    public virtual void setUnscaledTime()
    {
        _unscaledTime = true;
    }

    /// <summary>Starts from the beginning (waiting delay again) and puts the start value on the target.</summary>
    public virtual void play()
    {
        _running = true;
        _paused = false;
        _delayTime = 0;
        _passTime = 0;
        onUpdate(ease(reverseBool ? 1 : 0));
        addTween(this);
    }

    public bool isRunning()
    {
        return _running && !_paused;
    }

    /// <summary>Stops where it is, without completing.</summary>
    public virtual void stop()
    {
        _running = false;
        _paused = false;
        removeTween(this);
    }

    /// <summary>
    /// Turns the direction. A running tween goes back from where it is; a stopped one plays from
    /// its new start.
    /// </summary>
    public void reverse()
    {
        reverseBool = !reverseBool;
        if (_running)
        {
            _passTime = Mathf.Max(0, duration - _passTime);
        }
        else
        {
            play();
        }
    }

    public virtual void pause()
    {
        _paused = true;
    }

    public virtual void resume()
    {
        _paused = false;
    }

    public override void Dispose()
    {
        stop();
        target = null;
        base.Dispose();
    }

    /// <summary>Puts the value at eased progress t (0 is fromPos, 1 is toPos) on the target.</summary>
    protected virtual void onUpdate(float t)
    {
        if (target == null)
        {
            return;
        }
        target.transform.localPosition = Vector3.LerpUnclamped(fromPos, toPos, t);
    }

    /// <summary>One frame: the delay first, then the progress; at the end it repeats or completes.</summary>
    private void step(float dt)
    {
        if (!_running || _paused)
        {
            return;
        }
        if (_delayTime < delay)
        {
            _delayTime += dt;
            if (_delayTime < delay)
            {
                return;
            }
            dt = _delayTime - delay;
        }
        _passTime += dt;
        if (duration > 0 && _passTime < duration)
        {
            float r = _passTime / duration;
            onUpdate(ease(reverseBool ? 1 - r : r));
            return;
        }
        onUpdate(ease(reverseBool ? 0 : 1));
        if (repeatTeverseBool)
        {
            reverseBool = !reverseBool;
            _passTime = 0;
        }
        else if (repeatBool)
        {
            _passTime = 0;
        }
        else
        {
            stop();
            dispatchEvent(new SandyEvent(SandyEventEnum.onCompleteEvent, this));
        }
    }

    protected float ease(float t)
    {
        switch (methodType)
        {
            case METHOD_EASE_IN:
                return t * t;
            case METHOD_EASE_OUT:
                return t * (2 - t);
            case METHOD_EASE_IN_OUT:
                return t < 0.5f ? 2 * t * t : -1 + (4 - 2 * t) * t;
            default:
                return t;
        }
    }

    private static string posToString(Vector3 v)
    {
        return v.x + "," + v.y + "," + v.z;
    }

    private static Vector3 stringToPos(string s)
    {
        Vector3 v = Vector3.zero;
        if (string.IsNullOrEmpty(s))
        {
            return v;
        }
        string[] parts = s.Split(',');
        for (int i = 0; i < parts.Length && i < 3; i++)
        {
            float f;
            if (float.TryParse(parts[i], System.Globalization.NumberStyles.Float, System.Globalization.CultureInfo.InvariantCulture, out f))
            {
                v[i] = f;
            }
        }
        return v;
    }

    public static void addTween(SandyTweenBase tween)
    {
        if (!_tweens.Contains(tween))
        {
            _tweens.Add(tween);
        }
        if (_frameId == 0)
        {
            _frameId = TimeManager.Instance().addFrameListener(onFrame, "SandyTweenBase");
        }
    }

    public static void removeTween(SandyTweenBase tween)
    {
        _tweens.Remove(tween);
        if (_tweens.Count == 0 && _frameId != 0)
        {
            TimeManager.Instance().removeFrameListener(_frameId);
            _frameId = 0;
        }
    }

    public static void stopAllTweens()
    {
        SandyTweenBase[] all = _tweens.ToArray();
        for (int i = 0; i < all.Length; i++)
        {
            all[i].stop();
        }
    }

    private static void onFrame(params object[] args)
    {
        SandyTweenBase[] all = _tweens.ToArray();
        for (int i = 0; i < all.Length; i++)
        {
            all[i].step(all[i]._unscaledTime ? Time.unscaledDeltaTime : Time.deltaTime);
        }
    }
}
