/*
 * Loads a list of SandyLoadQueueData items one after another with a single shared SandyAssetLoader
 * and re-dispatches its progress, completion and error events as queue events. loadIndex marks the
 * current item. Each item ends by completion, error or the optional overtime timeout, and endResls
 * records which indices have ended so a second ending for the same index is ignored. After each
 * ending the next item starts, either at once or after loadStep through TimeManager.
 * onAllCompleteEvent fires once loadIndex passes the last item.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;


//下载主XML，相对文件BASE
public class SandyAssetLoadQueue : RalreLinMonoBehaviour
{
    /// <summary>
    /// Items to load in order. load(a) keeps the caller's list object, so later add calls and the
    /// Clear in unload change that list too.
    /// </summary>
    List<SandyLoadQueueData> url_a;
    int loadIndex = 0;
    SandyAssetLoader loader;
    /// <summary>
    /// Handle of the pending overtime timer; it is cleared when an item ends or the queue is
    /// unloaded.
    /// </summary>
    int time_n;
    //超时
    public float overtime=0;
    //下载去
    public float loadStep=0;
    //测试用，不响应OVERTIMELOADER中的LOADER,故用全局ARRAY处理
    ArrayList endResls = new ArrayList();

    /// <summary>
    /// 增加下载项目
    /// </summary>
    /// <param name="d"></param>
    public void add(SandyLoadQueueData d)
    {
        if (url_a == null)
        {
            url_a = new List<SandyLoadQueueData>();
        }
        url_a.Add(d);
    }
    /// <summary>
    /// 是否已下载完
    /// </summary>
    /// <returns></returns>
    public bool isLoadEnd()
    {
        if (loadIndex >= url_a.Count)
        {
            return true;
        }
        return false;
    }
    /// <summary>
    /// 开始加载
    /// </summary>
    /// <param name="a"></param>
    public void load(List<SandyLoadQueueData> a)
    {
        SandyDebug.loadLog("startloadQueue:" + a.Count);
        url_a = a;
        loadIndex = 0;
        endResls.Clear();
        // An empty list ends the queue at once with onAllCompleteEvent, and no loader is created.
        if (a.Count == 0)
        {
            dispatchEvent(SandyEventEnum.onAllCompleteEvent);
        }
        else
        {
            startLoad(a[loadIndex]);
        }
    }
    /// <summary>
    /// Restarts from the first item and clears endResls, so every item is handled again.
    /// </summary>
    public void load()
    {
        loadIndex = 0;
        endResls.Clear();
        if(url_a==null)
        {
            return;
        }
        if (url_a.Count == 0)
        {
            return;
        }
        startLoad(url_a[loadIndex]);
    }
    void startLoad(SandyLoadQueueData s)
    {
        // Listeners are attached only when the loader is created, so reusing it across items never
        // stacks handlers.
        if (loader == null)
        {
            loader = new SandyAssetLoader();
            loader.addEventListener(SandyEventEnum.onProgressEvent, onLoaderProgress);
            loader.addEventListener(SandyEventEnum.onCompleteEvent, onLoaderComplete);
            loader.addEventListener(SandyEventEnum.onErrorEvent, onLoadError);
        }
        if (overtime > 0)
        {
            // The previous item's timer is cancelled before a new one is set; with overtime at 0,
            // no timeout applies.
            clearSetTimeout(time_n);
            time_n = setTimeout(overTimeEnd, overtime, "SandyLoadQueue");
        }
        loader.load(s);
    }
    /// <summary>
    /// A timeout counts as a completion with no data, and the queue then moves on. A later real
    /// completion for the same item is ignored.
    /// </summary>
    void overTimeEnd(params object[] args)
    {
        if (endResls.IndexOf(loadIndex) != -1)
        {
            return;
        }
        endResls.Add(loadIndex);
        SandyEvent s = new SandyEvent(SandyEventEnum.onCompleteEvent);
        dispatchEvent(s);
        if (loadStep > 0)
        {
            TimeManager.Instance().setTimeout(startNextLoad, loadStep, "SandyAssetLoadQueue");
        }
        else
        {
            startNextLoad();
        }
    }
    /// <summary>
    /// 移除加载
    /// </summary>
    public void unload()
    {
        clearSetTimeout(time_n);
		if (loader != null)
		{
			loader.unload();
			loader.removeAllEventListener();
		}
    	// Nulling the loader makes the next startLoad build a fresh one and subscribe again.
    	loader = null;
        if(url_a != null)
        {
            url_a.Clear();
        }
    }
    void startNextLoad(params object[] args)
    {
        loadIndex++;
        if (loadIndex >= url_a.Count)
        {
            dispatchEvent(SandyEventEnum.onAllCompleteEvent);
        }
        else
        {
            startLoad(url_a[loadIndex]);
        }
    }

    public string getLoadError()
    {
        return string.Empty;
    }

    /// <summary>
    /// 进度
    /// </summary>
    /// <param name="evt"></param>
    void onLoaderProgress(SandyEvent evt)
    {
        SandyEvent s = new SandyEvent(SandyEventEnum.onProgressEvent);
        // Overall progress counts finished items plus the current item's fraction. With 4 items,
        // loadIndex 1 and evt.data 0.5, this is 0.25 + 0.125 = 0.375, shown as "37.50%(2/4)".
        s.data2 = Convert.ToSingle(Convert.ToDouble(loadIndex) / Convert.ToDouble(url_a.Count) + Convert.ToDouble(evt.data) / Convert.ToDouble(url_a.Count));
        s.data = string.Format("{0:F}", (Double.Parse(s.data2.ToString()) * 100)) + "%" + "(" + (loadIndex + 1) + "/" + url_a.Count + ")";
        dispatchEvent(s);
    }

    /// <summary>
    /// 出错
    /// </summary>
    /// <param name="evt"></param>
    void onLoadError(SandyEvent evt)
    {
        if(endResls.IndexOf(loadIndex) != -1)
        {
            return;
        }
        endResls.Add(loadIndex);
        // The item's timer is cancelled so it cannot end the same item a second time.
        clearSetTimeout(time_n);
        dispatchEvent(SandyEventEnum.onErrorEvent);
        if(loadStep > 0)
        {
            TimeManager.Instance().setTimeout(startNextLoad, loadStep, "SandyAssetLoadQueue");
        }
        else
        {
            startNextLoad();
        }
    }
	/// <summary>
	/// 加载完成
	/// </summary>
	/// <param name="evt"></param>
    void onLoaderComplete(SandyEvent evt)
    {
        if (endResls.IndexOf(loadIndex) != -1)
        {
            return;
        }
        endResls.Add(loadIndex);
        clearSetTimeout(time_n);
        SandyEvent s = new SandyEvent(SandyEventEnum.onCompleteEvent);
        s.target = evt.target as SandyAssetLoader;
        // The completion event carries the loader as target and its resData as data.
        s.data = (evt.target as SandyAssetLoader).resData;
        dispatchEvent(s);
        if (loadStep > 0)
        {
            TimeManager.Instance().setTimeout(startNextLoad, loadStep,"SandyAssetLoadQueue");
        }
        else
        {
            startNextLoad();
        }
    }
    
}
