using System;
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;

/// <summary>
/// Pages of the ScrollRect on its object: the content's children, side by side. A drag calls
/// OnBeginDragHandler and OnEndDragHandler and then snaps to the nearest page;
/// autoScrollToNextPage steps to the next page, after the last back to the first.
/// </summary>
public class PageView : MonoBehaviour, IBeginDragHandler, IEndDragHandler
{
    public Action OnBeginDragHandler;
    public Action OnEndDragHandler;

    private ScrollRect _scrollRect;
    private int _page;

    private ScrollRect scrollRect
    {
        get
        {
            if (_scrollRect == null)
            {
                _scrollRect = GetComponent<ScrollRect>();
            }
            return _scrollRect;
        }
    }

    private int pageCount
    {
        get { return scrollRect.content == null ? 0 : scrollRect.content.childCount; }
    }

    private void scrollToPage(int page)
    {
        _page = page;
        int n = pageCount;
        scrollRect.horizontalNormalizedPosition = n > 1 ? (float)page / (n - 1) : 0;
    }

    public void autoScrollToNextPage()
    {
        int n = pageCount;
        if (n == 0)
        {
            return;
        }
        scrollToPage((_page + 1) % n);
    }

    public void OnBeginDrag(PointerEventData eventData)
    {
        if (OnBeginDragHandler != null)
        {
            OnBeginDragHandler();
        }
    }

    public void OnEndDrag(PointerEventData eventData)
    {
        int n = pageCount;
        if (n > 0)
        {
            scrollToPage(Mathf.RoundToInt(scrollRect.horizontalNormalizedPosition * (n - 1)));
        }
        if (OnEndDragHandler != null)
        {
            OnEndDragHandler();
        }
    }
}
