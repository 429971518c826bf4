/*
 * Plays a click effect at the mouse by reusing a pool of SandyMotion children. startLoad must run
 * before showClick, because it fills the pool; it registers the atlas, sets the panel depth and
 * sorting order to 30000, and collects the children, inactive ones included.
 */
using UnityEngine;
using System.Collections.Generic;

public class SandyClickUI : SandyMonoBehaviour
{
    public static SandyClickUI instance;

    private List<SandyMotion> swfs = new List<SandyMotion>();
    public SandyClickUI()
    {
    }

    void Awake()
    {
        instance = this;
    }

    private static int depth_n = 30000;

	/// <summary>
	/// Static, so only the first startLoad across all instances does any work.
	/// </summary>
	private static bool  inited;
    public void startLoad()
    {
        if (inited)
        {
            return;
        }
        inited = true;

    	UGUIstatistics.addCommonAtlas("clickAtlas");
        GetComponent<SandyPanel>().depth = depth_n;
        GetComponent<SandyPanel>().sortingOrder = depth_n;
        swfs.AddRange(GetComponentsInChildren<SandyMotion>(true));
    }

    public void showClick()
    {
        for (int i = 0; i < swfs.Count; i++)
        {
            // An active motion counts as still playing; if all are busy, this click shows nothing
            // and no new motion is created.
            if (!swfs[i].isActiveAndEnabled)
            {
                swfs[i].transform.position = SandyCameraUtils.getMousePosInUI();
                swfs[i].depth = depth_n;
                swfs[i].play();
                break;
            }
        }

    }


    public void hideAll()
    {
        for (int i = 0; i < swfs.Count; i++)
        {
            swfs[i].stop();
        }
    }
}
