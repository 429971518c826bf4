using UnityEngine;

/// <summary>
/// Depth-of-field image effect on the battle camera: the image goes through the depth-of-field
/// shader, focused at focalDistance with blurSize outside the focus.
/// </summary>
public class DepthOfField : MonoBehaviour
{
    public float focalDistance = 10f;
    public float blurSize = 1f;

    private Material _material;

    void OnRenderImage(RenderTexture source, RenderTexture destination)
    {
        if (_material == null)
        {
            _material = new Material(ShaderManager.Find("sandy/SandyDepthOfField"));
        }
        _material.SetFloat("_FocalDistance", focalDistance);
        _material.SetFloat("_BlurSize", blurSize);
        Graphics.Blit(source, destination, _material);
    }

    void OnDestroy()
    {
        if (_material != null)
        {
            Destroy(_material);
        }
    }
}
