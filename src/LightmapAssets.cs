/// <summary>
/// Plain holder for two Texture2D arrays, far and near.
/// </summary>
public class LightmapAssets : UnityEngine.MonoBehaviour {
    public UnityEngine.Texture2D[] lightmapFar;

    public UnityEngine.Texture2D[] lightmapNear;
}
