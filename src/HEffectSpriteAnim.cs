/*
 * Plays a sprite sheet laid out as a tilingX by tilingY grid by moving the main texture offset of
 * an instanced material onto one tile, stepping at fps frames per second of runTime in forward,
 * reverse or ping-pong order. _Run only writes the material when the frame changes, and Restore
 * clears the last frame so the next _Run always writes.
 */
using UnityEngine;

[RequireComponent(typeof(Renderer))]
[RequireComponent(typeof(MeshFilter))]
public class HEffectSpriteAnim : HEffectBase
{
    //播放方式
    public enum PLAYMODE
    {
        DEFAULT = 0,    //正序播放
        INVERSE,        //反序播放
        PINGPONG        //先正序，再反序
    }
    public PLAYMODE playMode = PLAYMODE.DEFAULT;

    public int tilingX = 2;
    public int tilingY = 2;

    // fps
    public float fps = 1f;

    private int _frameCount;
    private Vector2 _tileSize;
    private int _lastIndex;
    private MeshFilter _meshFileter;
    private Renderer _render;

    private Vector2 _materialTiling;
    private Vector2 _materialOffset;
    private Mesh _mesh;
    private Material _material;

    protected override void Start()
    {
        base.Start();

        _frameCount = tilingX * tilingY;
        _tileSize = new Vector2(1f / tilingX, 1f / tilingY);
        // -1 never matches a real frame, so the first _Run always sets the UV.
        _lastIndex = -1;

        _render = (Renderer)gameObject.GetComponent(typeof(Renderer));
        _meshFileter = (MeshFilter)gameObject.GetComponent(typeof(MeshFilter));
        _materialTiling = _render.material.mainTextureScale;
        _materialOffset = _render.material.mainTextureOffset;
    }

    protected override void _Run(float runTime, float frameTime)
    {
        int index = (int)(runTime * fps);

        int frameIndex = 0;
        switch (playMode)
        {
            case PLAYMODE.DEFAULT:
                frameIndex = index % _frameCount;
                break;
            case PLAYMODE.INVERSE:
                frameIndex = _frameCount - 1 - index % _frameCount;
                break;
            case PLAYMODE.PINGPONG:
                // With 4 frames, index 5 gives 5 mod 8 = 5, which falls in the second half and
                // maps to 4 - 1 - 1 = 2.
                frameIndex = index % (_frameCount * 2);
                if (frameIndex >= _frameCount)
                {
                    frameIndex = _frameCount - 1 - frameIndex % _frameCount;
                }
                break;
            default:
                break;
        }

        if (frameIndex == _lastIndex)
        {
            return;
        }
        _lastIndex = frameIndex;

        int xIndex = frameIndex % tilingX;
        int yIndex = frameIndex / tilingX;
        // Rows count from the top of the texture; on a 2 by 2 sheet, frame 3 is column 1, row 1,
        // giving offset (0.5, 0).
        Vector2 offset = new Vector2(xIndex * _tileSize.x, 1 - _tileSize.y - yIndex * _tileSize.y);
        ModifyUV(offset);
    }

    private void ModifyUV(Vector2 offset)
    {
        if (_material == null)
        {
            // renderer.material hands back an instanced copy, which OnDestroy destroys.
            _material = _render.material;
        }
        _material.mainTextureOffset = offset;
        _material.mainTextureScale = _tileSize;
    }

    protected void OnDestroy()
    {
        if (_material)
        {
            Destroy(_material);
        }
        if (_mesh)
        {
            Destroy(_mesh);
        }
    }

    public override void Restore()
    {
        base.Restore();

        // reset all params
        _lastIndex = -1;
    }
}
