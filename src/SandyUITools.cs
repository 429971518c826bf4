using UnityEngine;

public class SandyUITools
{
    /// <summary>
    /// Load data for what is thrown away after use: it lives in the deleteRes scene, which is
    /// cleared on every scene change.
    /// </summary>
    public static ResTempData createDeleteData()
    {
        ResTempData d = new ResTempData();
        d.scene = SandySceneEnum.scene70;
        return d;
    }

    /// <summary>
    /// Load data for UI resources, kept in the ui scene unless the caller binds another one.
    /// </summary>
    public static ResTempData createResData()
    {
        ResTempData d = new ResTempData();
        d.scene = SandySceneEnum.scene50;
        return d;
    }

    public static void addChild(GameObject child, GameObject parent, bool resetTransform = false)
    {
        if (parent == null)
        {
            return;
        }
        addChild(child, parent.transform, resetTransform);
    }

    /// <summary>
    /// Parents child under parent, keeping its local transform; with resetTransform the child
    /// sits at the parent's origin, unrotated and at scale one. The child takes the parent's layer.
    /// </summary>
    public static void addChild(GameObject child, Transform parent, bool resetTransform = false)
    {
        if (child == null || parent == null)
        {
            return;
        }
        Transform t = child.transform;
        t.SetParent(parent, false);
        if (resetTransform)
        {
            t.localPosition = Vector3.zero;
            t.localRotation = Quaternion.identity;
            t.localScale = Vector3.one;
        }
        child.layer = parent.gameObject.layer;
    }

    /// <summary>Draws the object over its siblings.</summary>
    public static void BringForward(GameObject go)
    {
        if (go == null)
        {
            return;
        }
        go.transform.SetAsLastSibling();
    }
}
