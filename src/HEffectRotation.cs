/*
 * Spins the transform each frame by valueScale degrees per second, scaled by curve at runTime, in
 * world or local space; Restore returns it to the rotation saved in Start.
 */
using UnityEngine;

public class HEffectRotation : HEffectBase
{
    public bool worldSpace = false;

    public Vector3 valueScale;

    public AnimationCurve curve = AnimationCurve.Linear(0, 0, 1, 1);

    protected Quaternion _originValue;    //动效最开始时的初始值

    protected override void Start()
    {
        base.Start();

        if (worldSpace)
        {
            _originValue = _transCache.rotation;
        }
        else
        {
            _originValue = _transCache.localRotation;
        }
    }

    protected override void _Run(float runTime, float frameTime)
    {
        float t = curve.Evaluate(runTime);
        // Zero axes pass 0; with valueScale.y 90, t 1 and frameTime 0.02 the turn is 1.8 degrees
        // about y.
        _transCache.Rotate(
            valueScale[0] == 0 ? 0 : t * valueScale[0] * frameTime,
            valueScale[1] == 0 ? 0 : t * valueScale[1] * frameTime,
            valueScale[2] == 0 ? 0 : t * valueScale[2] * frameTime,
            worldSpace ? Space.World : Space.Self
        );
    }

    public override void Restore()
    {
        base.Restore();
        if (_transCache == null)
        {
            return;
        }
        // Restores in the same space Start read from.
        if (worldSpace)
        {
            _transCache.rotation = _originValue;
        }
        else
        {
            _transCache.localRotation = _originValue;
        }
    }
}
