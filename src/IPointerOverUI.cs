/*
 * Tests whether a screen point hits any UI element by building pointer event data at that point
 * and raycasting it, either against one canvas's GraphicRaycaster or against every raycaster known
 * to the current EventSystem.
 */
using UnityEngine;
using System.Collections.Generic;
using UnityEngine.EventSystems;
using UnityEngine.UI;

public class IPointerOverUI  {

    //需要传入一个Canvas对象用来判断点击的点是不是这个Canvas上的某个控件
	public bool IsPointerOverUIObjectS(Canvas canvas,Vector2 screenPosition) {
        PointerEventData eventDataCurrentPosition = new PointerEventData(EventSystem.current);
        eventDataCurrentPosition.position = screenPosition;

        // The raycaster must sit on the canvas's own GameObject; other canvases are not consulted,
        // so a point over UI on another canvas still gives false.
        GraphicRaycaster uiRaycaster = canvas.gameObject.GetComponent<GraphicRaycaster>();
        List<RaycastResult> results = new List<RaycastResult>();
        uiRaycaster.Raycast(eventDataCurrentPosition, results);

        return results.Count > 0;
    }

    #region 不需要传入参数
    /// <summary>
    /// 不需要传入参数
    /// </summary>
    /// <returns></returns>
    public bool IsPointerOverUIObjectA() {
        PointerEventData eventDataCurrentPosition = new PointerEventData(EventSystem.current);
        eventDataCurrentPosition.position = new Vector2(Input.mousePosition.x, Input.mousePosition.y);
        List<RaycastResult> results = new List<RaycastResult>();
        EventSystem.current.RaycastAll(eventDataCurrentPosition, results);
        return results.Count > 0;
    }
    #endregion
}
