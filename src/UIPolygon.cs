using UnityEngine.UI;
using UnityEngine;

/// <summary>
/// 注意挂载时：必须挂载PolygonCollider2D，否则bug超级吓人
/// </summary>
[RequireComponent(typeof(PolygonCollider2D))]
public class UIPolygon : Image
{
    protected UIPolygon()
    {
        useLegacyMeshGeneration = true;
    }

    PolygonCollider2D _polygon;
    /// <summary>
    /// Looked up once, then cached.
    /// </summary>
    PolygonCollider2D polygon { get { if (_polygon == null) _polygon = GetComponent<PolygonCollider2D>(); return _polygon; } }


    /// <summary>
    /// Draws nothing; only the PolygonCollider2D shape is used for raycasts
    /// Branch from http://answers.unity3d.com/questions/12078/how-can-you-detect-a-raycast-hit-on-a-transparent.html
    /// </summary>
    protected override void OnPopulateMesh(VertexHelper vh)
    {
        // Nothing is drawn, but the graphic still takes part in UI raycasts.
        vh.Clear();
    }

    /// <summary>
    /// If you are using PolygonCollider2D still,
    /// this function use to check IsRaycastLocationValid
    /// 传入的是 世界坐标  坑爹阿
    /// </summary>
    public override bool IsRaycastLocationValid(Vector2 screenPoint, Camera eventCamera)
    {
        // Turns the screen point into world space with the event camera. A click counts only where
        // that point falls inside the collider's shape, not the whole rect.
        return polygon.OverlapPoint(eventCamera.ScreenToWorldPoint(screenPoint));
    }
}
