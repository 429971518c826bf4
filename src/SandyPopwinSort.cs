/*
 * Assigns sorting orders to popup panels in steps of 100. Top popups take a static counter that
 * starts at 5000 and rises by 100 per call. Normal popups and drag containers go 100 above the
 * highest open popup reported by SandyPopupwinManager, and confirm popups go 100 above the highest
 * confirm popup. reset restores both counters to their starting values.
 */
using UnityEngine;

public class SandyPopwinSort
{

    static private int sortingOrder = 100;
    static private int topsortingOrder = 5000;

    private const int sortingOrderInit = 100;
    private const int topsortingOrderInit = 5000;
    private const int sortingOrderStep = 100;

    public SandyPopwinSort()
    {
    }

    
    public static void sort(SandyPopupwin ob)
    {
        SandyPanel p = ob.GetComponent<SandyPanel>();
        if (p != null)
        {

            if (ob.isTop)
            {
                p.sortingOrder = topsortingOrder;
                topsortingOrder += 100;
            }
            else
            {
                // The placement comes from the manager's maximum; the sortingOrder counter only
                // advances here and is read by getTopSort.
                p.sortingOrder = SandyPopupwinManager.Instance().getMaxOrderOpenPopwin() + 100;
                sortingOrder += 100;
            }
        }
    }

    public static void sortConfirm(SandyPopupwin ob)
    {
        SandyPanel p = ob.GetComponent<SandyPanel>();
        if (p != null)
        {
            SandyPopupwin win = SandyPopupwinManager.Instance().getMaxConfirmPopId();
            if (win != null)
            {
                p.sortingOrder = win.sortingOrder + 100;
            }
            else
            {
                // With no confirm popup open, the order is the sortOrder from this window's own
                // confirm data, plus 100.
                p.sortingOrder = (ob.popData as SandyConfirmWinData).sortOrder + 100;
            }
        }


    }

    public static void sort2(SandyPopupwin ob)
    {
        SandyUITools.BringForward(ob.gameObject);
    }

    public static void sortModelContianer(SandyPanel ob, SandyPanel p)
    {
        if (p != null)
        {
            // Puts the model container just behind its panel, e.g. a panel at 300 gives 299; a
            // panel at 0 would give -1, which is clamped to 0.
            ob.sortingOrder = p.sortingOrder - 1;
            if (ob.sortingOrder < 0)
            {
                ob.sortingOrder = 0;
            }
        }
        else
        {
            SandyDebug.LogWarning("sortModelContianer error");
        }
    }

    public static void sortModelContianer(SandyPanel ob, int p )
    {
        if (ob != null)
        {
            ob.sortingOrder = p - 1;
            if (ob.sortingOrder < 0)
            {
                ob.sortingOrder = 0;
            }
        }
        else
        {
            SandyDebug.LogWarning("sortModelContianer error");
        }
    }

    public static void sortDragDropContainer(GameObject ob)
    {
        SandyPanel p = ob.GetComponent<SandyPanel>();
        if (p != null)
        {
            p.sortingOrder = SandyPopupwinManager.Instance().getMaxOrderOpenPopwin() + 100;
        }
    }

    public static int getTopSort()
    {
        // Returns the counter plus 100: after reset and two normal sorts the counter is 300, so
        // this returns 400.
        return sortingOrder + 100;
    }


    public static void reset() {
    	sortingOrder = sortingOrderInit;
    	topsortingOrder = topsortingOrderInit;
    }
}
