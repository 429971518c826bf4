/*
 * Gives the renderer an instanced material at Start, sets its _FunctionID float, and writes any
 * nonzero scroll speed into x and y of _Scroll_XY or _Scroll_XY_2, keeping z and w from the shared
 * material; OnDestroy destroys the instance.
 */
using UnityEngine;

[RequireComponent(typeof(Renderer))]
public class HEffectUVAnimWithShader : MonoBehaviour
{
    public int FunctionID;
    private Material _material;

    public Vector2 mainTexScroll = Vector2.zero;
    public Vector2 mainTex2Scroll = Vector2.zero;

    private void Start()
    {
        Renderer _render = GetComponent<Renderer>();
        // Held before renderer.material swaps in an instanced copy, so z and w are read from the
        // shared asset.
        Material original = _render.sharedMaterial;
        _material = _render.material;
        _material.SetFloat("_FunctionID", FunctionID);

        Vector4 v4;
        if (mainTexScroll.x != 0 || mainTexScroll.y != 0)
        {
            _material = _render.material;
            v4 = original.GetVector("_Scroll_XY");
            v4.x = mainTexScroll.x;
            v4.y = mainTexScroll.y;
            _material.SetVector("_Scroll_XY", v4);
        }
        if (mainTex2Scroll.x != 0 || mainTex2Scroll.y != 0)
        {
            _material = _render.material;
            v4 = original.GetVector("_Scroll_XY_2");
            v4.x = mainTex2Scroll.x;
            v4.y = mainTex2Scroll.y;
            _material.SetVector("_Scroll_XY_2", v4);
        }
    }

    private void OnDestroy()
    {
        if (_material != null)
        {
            Destroy(_material);
        }
    }
}
