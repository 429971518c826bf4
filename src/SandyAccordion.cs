/*
 * Groups the SandyAccordionCell components found on its direct children and pushes shared settings
 * down to every cell: orientation, colors, labels and expansion. Cells report opening and closing
 * by index, and the accordion relays them through dispatchEvent. Every public setter and getter
 * calls myAwake first, so the cell list is filled on first use whichever method a caller reaches
 * first. The _myAwake guard makes later calls return at once.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public class SandyAccordion : SandyComponent
{
    private List<SandyAccordionCell> cells = new List<SandyAccordionCell>();
    /// <summary>
    /// When true, a cell that is clicked asks the accordion to close every other cell before it
    /// toggles itself, so only one stays open.
    /// </summary>
    public bool isTogether = true;

	/// <summary>
	/// Copied into each cell. The cell turns its arrow -90 degrees about z for 0, and -180 for any
	/// other value.
	/// </summary>
	public int _showType = 0; //0:右； 1：下；

	public SandyAccordion() : base()
	{
	}

    /// <summary>
    /// Only reaches cells already collected. Cells gathered later by myAwake pick up _showType
    /// there.
    /// </summary>
    public void setType(int type)
    {
        _showType = type;
        for (int i = 0; i < cells.Count; i++)
        {
            cells[i].showType = _showType;
        }
    }

	protected override void myAwake()
	{
		if(_myAwake) {
			return;
		}
		base.myAwake();
		Transform child;
		int length = transform.childCount;
		// The list is empty when this loop starts because of the guard above, so cells[i] is the
		// child just added. The child's hierarchy order becomes its Index, which identifies it in
		// events and in setLabel, setExpand and getCell.
		for(int i=0;i<length;i++){
			child = transform.GetChild(i);
			cells.Add((child.gameObject).GetComponent<SandyAccordionCell>());
			cells[i].acc = this;
            cells[i].showType = _showType;

			cells[i].Index = i;
		}
	}
    public void setLabels(string s)
    {
        myAwake();
        // Labels match cells by position: "A,B,C" with three cells gives cell 0 the label "A" and
        // cell 2 the label "C".
        string[] arr = s.Split(',');

        for (int i = 0; i < cells.Count; i++)
        {
            cells[i].setLabel(arr[i].ToString());
        }
    }
    /// <summary>
    /// Sets only the selected-state title color. It shows the next time a cell opens, because the
    /// cell's selectColor setter does not repaint the title.
    /// </summary>
    public override void setColor(Color32 color)
    {
        myAwake();
        for (int i = 0; i < cells.Count; i++)
        {
            cells[i].selectColor = color;
        }
    }

    /// <summary>
    /// Unlike setColor, the cell's normalColor setter repaints an existing title at once.
    /// </summary>
    public void setNorColor(Color32 color)
    {
        myAwake();
        for (int i = 0; i < cells.Count; i++)
        {
            cells[i].normalColor = color;
        }
    }
	public void setLabel(int ind,string s){
		myAwake();
		// Indexes at or above the cell count are ignored.
		if(ind >= cells.Count){
			return;
		}
		cells[ind].setLabel(s);
	}
    public void setAllExpand(bool expend){
        myAwake();
        for (int i = 0; i < cells.Count;i++) {
            cells[i].setExpand(expend);
        }
    }
    /// <summary>
    /// Called by a cell's click handler to close its siblings. The cell passed as ac keeps its
    /// state.
    /// </summary>
    public void setOtherExpand(bool expend, SandyAccordionCell ac) {
        myAwake();
        for (int i = 0; i < cells.Count; i++) {
            if (cells[i] != ac) {
                cells[i].setExpand(expend);
            }
        }
    }

	public void setExpand(int ind,bool expend){
		myAwake();
		if(ind >= cells.Count){
			return;
		}
		cells[ind].setExpand(expend);
	}

	public SandyAccordionCell getCell(int ind){
		myAwake();
		if(ind >= cells.Count){
			return null;
		}
		return cells[ind];
	}

	/// <summary>
	/// Sent by a cell when it opens. evt.data carries that cell's index.
	/// </summary>
	public void sendAccordionEvent(int index){
		SandyEvent evt = new SandyEvent(SandyEventEnum.accordionEvent, null, null);
		evt.target = this;
		evt.data = index;
		dispatchEvent(evt);
	}
	/// <summary>
	/// Sent by a cell when it closes, with the same index payload.
	/// </summary>
	public void sendAccordionShrinkEvent(int index){
		SandyEvent evt = new SandyEvent(SandyEventEnum.accordionShrinkEvent,null,null);
		evt.target = this;
		evt.data = index;
		dispatchEvent(evt);
	}
}
