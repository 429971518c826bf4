/*
 * Shows barrage messages with a fixed pool of item objects under a Content panel. myAwake turns
 * each Content child into a SandyItemRender anchored at the top left. It finds the child's
 * SandyBarrageTextItem and gives it a vertical position computed from a slot number. addMsg queues
 * text, and checkAndPlayMsg hands queued messages in arrival order to inactive items. Update
 * retries every frame while messages remain, so text waits until an item becomes inactive again.
 */
using UnityEngine;
using UnityEngine.UI;
using System.Collections.Generic;

public class SandyBarrageTextArea : SandyTextImgAreaBase
{
	SandyPanel content;
	List<int> indexs = new List<int>();
	Dictionary<SandyItemRender,SandyBarrageTextItem> dict = new Dictionary<SandyItemRender, SandyBarrageTextItem>();
	List<string> msgBuffer = new List<string>();

	public override bool needCheckLoad()
	{
		return true;
	}

	protected override void myAwake()
	{
		if(_myAwake) {
			return;
		}
		base.myAwake();

		content = this.findSandyChild<SandyPanel>("Content");

		//每个整数只会被取出一次
		for(int index = 0; index < getMaxItemCount(); index++) {
			indexs.Add(index);

			Transform child = content.transform.GetChild(index);

			SandyItemRender itemRender = null;
			if(child.GetComponent<SandyItemRender>() == null) {
				itemRender = child.gameObject.AddComponent<SandyItemRender>();
			} else {
				itemRender = child.GetComponent<SandyItemRender>();
			}
			itemRender.gameObject.SetActive(false);
			//从左上起
			RectTransform itemTransform = itemRender.rectTransform;
			// Anchor and pivot at the top left make the stored y an offset measured down from the
			// content's top edge, which is why it is negated below.
			itemTransform.anchorMin = new Vector2(0,1); itemTransform.anchorMax = new Vector2(0,1);
			itemTransform.pivot = new Vector2(0,1);

			SandyBarrageTextItem barrageItem = itemRender.transform.GetComponentInChildren<SandyBarrageTextItem>(true);
			//获得一个 随机位置
			int rndIndex = Random.Range(0, indexs.Count);
			int barrageIndex = indexs[rndIndex];
			indexs.RemoveAt(rndIndex);
			// Slots are split into two rows of columns. With 10 children there are 5 columns, and
			// slot 7 gives yIndex 1 (integer division) and xIndex 2. That yields yPosView 0.4 and
			// y = 0.4 * height + 10 + 1 * 10, which is then negated.
			int columnTotalCount = getMaxItemCount() / 2;
			float yIndex = barrageIndex/columnTotalCount;
			float xIndex = barrageIndex%columnTotalCount;
			float yPosView = xIndex/columnTotalCount;
			float yPosContent = yPosView * content.height + 10f;

			yPosContent += yIndex*10;

			//转换到 合理方向
			yPosContent = -yPosContent;

			barrageItem.posYInContent = yPosContent;

			barrageItem.parentItemRender = itemRender;
			barrageItem.parentBarrageTextArea = this;

			// dict lets playMsg reach the text item for a free render without searching its
			// children.
			dict.Add(itemRender, barrageItem);
			items.Add(itemRender);
		}
	}
	public SandyPanel getContent()
	{
		myAwake();
		return content;
	}

	public int getMaxItemCount()
	{
		myAwake();
		return content.transform.childCount;
	}

	//提供信息  压入缓冲
	public void addMsg(string msg)
	{
		myAwake();
		msgBuffer.Add(msg);
		checkAndPlayMsg();
	}
	SandyItemRender findEmptyItem()
	{
		SandyItemRender emptyItem = null;
		for(int i=0; i<items.Count;i++) {
			// An item counts as free while its GameObject is inactive in the hierarchy. The first
			// free one in list order is used.
			bool bactive = items[i].gameObject.activeInHierarchy;
			if(!bactive) {
				emptyItem = items[i];
				break;
			}
		}
		return emptyItem;
	}

	bool haveMsg()
	{
		return msgBuffer.Count>0;
	}
	bool playMsg(SandyItemRender rend, string msg)
	{
		// Activating the render before playing also marks it busy, so findEmptyItem skips it on
		// the next pass.
		rend.gameObject.SetActive(true);
		SandyBarrageTextItem barrageItem = dict[rend];
		SandyDebug.Assert(barrageItem != null, "SandyBarrageTextArea playMsg-> SandyBarrageTextItem is empty");
		if(barrageItem == null) {
			return false;
		}

		barrageItem.play(msg);
		return true;
	}

	/// <summary>
	/// Plays buffered messages while items are free; a message stays buffered when no item is free or play
	/// fails.
	/// </summary>
	void checkAndPlayMsg()
	{
		//且消息缓冲不空
		while(haveMsg()) {
			//获取空渲染对象
			SandyItemRender emptyItem = findEmptyItem();
			//有空的
			if(emptyItem == null) {
				return;
			}
			// Messages leave from the front, so they play in arrival order. A message is removed
			// only after playMsg succeeds.
			string msg = msgBuffer[0];
			//把消息放上去
			if(!playMsg(emptyItem, msg)) {
				return;
			}
			msgBuffer.RemoveAt(0);
		}
	}

	void Update()
	{
		// Polling each frame starts messages queued while every item was busy as soon as one item
		// turns inactive.
		if(haveMsg()) {
			checkAndPlayMsg();
		}
	}
}
