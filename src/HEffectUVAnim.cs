/*
 * Scrolls an instanced material's main texture offset by speed per unit of runTime, wrapping each
 * axis, and puts the starting offset back on Restore.
 */
using System;
using UnityEngine;

[RequireComponent(typeof(Renderer))]
public class HEffectUVAnim : HEffectBase
{
    public Vector2 speed;
    protected Vector2 _originValue;    //动效最开始时的初始值

    private Vector2 _offset;
    private Material _material;

    protected override void Start()
    {
        base.Start();
        _material = GetComponent<Renderer>().material;
        _originValue = _material.mainTextureOffset;
    }

    protected override void _Run(float runTime, float frameTime)
    {
        // With the material gone, the whole GameObject is destroyed instead of animating.
        if (_material == null)
        {
            try {
                Destroy(gameObject);
            } catch (Exception)
            {

            }
            return;
        }
        _offset = runTime * speed;
        // Dropping the integer part keeps each axis between -1 and 1: 2.3 becomes 0.3 and -1.25
        // becomes -0.25.
        _offset.x = _offset.x - (int)_offset.x;
        _offset.y = _offset.y - (int)_offset.y;
        _material.mainTextureOffset = _offset;
    }

    protected void OnDestroy()
    {
        Destroy(_material);
    }

    public override void Restore()
    {
        if (_material == null)
        {
            try
            {
                Destroy(gameObject);
            }
            catch (Exception)
            {

            }
            return;
        }
        base.Restore();
        _material.mainTextureOffset = _originValue;
    }
}
