using UnityEngine;

/// <summary>
/// Moves the target from fromPos to toPos, plus (offsetX, offsetY): the RectTransform's anchored
/// position when fromAnchor is set, else its world position when worldSpace is set, else its local
/// position. play keeps the position the target had in cacheCompPos.
/// </summary>
public class SandyTweenMove : SandyTweenBase
{
    public bool fromAnchor;
    public bool worldSpace;
    public int offsetX;
    public int offsetY;
    public Vector3 cacheCompPos;

    public SandyTweenMove(GameObject target, float duration) : base(target, duration)
    {
    }

    public override void play()
    {
        if (target != null)
        {
            cacheCompPos = getPos();
        }
        base.play();
    }

    protected override void onUpdate(float t)
    {
        if (target == null)
        {
            return;
        }
        Vector3 pos = Vector3.LerpUnclamped(fromPos, toPos, t);
        pos.x += offsetX;
        pos.y += offsetY;
        RectTransform rect = target.transform as RectTransform;
        if (fromAnchor && rect != null)
        {
            rect.anchoredPosition3D = pos;
        }
        else if (worldSpace)
        {
            target.transform.position = pos;
        }
        else
        {
            target.transform.localPosition = pos;
        }
    }

    private Vector3 getPos()
    {
        RectTransform rect = target.transform as RectTransform;
        if (fromAnchor && rect != null)
        {
            return rect.anchoredPosition3D;
        }
        return worldSpace ? target.transform.position : target.transform.localPosition;
    }
}
