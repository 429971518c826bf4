using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// A picture over the RawImage on its object: texture is that RawImage, and height sizes the
/// object's RectTransform.
/// </summary>
public class SandyImage : SandyComponent
{
    /// <summary>
    /// Feature switch flag_105 from the version data: downloaded pictures are compressed.
    /// </summary>
    public static bool downloadNeedCompress;

    private RawImage _rawImage;

    protected override void myAwake()
    {
        if (_myAwake)
        {
            return;
        }
        base.myAwake();
        _rawImage = GetComponent<RawImage>();
    }

    public void forceInit()
    {
        myAwake();
    }

    public RawImage texture
    {
        get
        {
            myAwake();
            return _rawImage;
        }
    }

    public float height
    {
        get
        {
            RectTransform rt = transform as RectTransform;
            return rt == null ? 0 : rt.sizeDelta.y;
        }
        set
        {
            RectTransform rt = transform as RectTransform;
            if (rt != null)
            {
                rt.sizeDelta = new Vector2(rt.sizeDelta.x, value);
            }
        }
    }
}
