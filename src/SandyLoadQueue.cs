/*
 * Loads a list of SandyLoadQueueData items one at a time through a single SandyLoader, passing the
 * loader's per-item progress, complete and error on as its own events, then dispatching
 * onAllCompleteEvent after the last item. Each item ends once, by completing, failing or, when
 * overtime is positive, timing out. endResls records ended indexes so a second ending for the same
 * item is ignored. After an item ends, the next one starts at once, or after loadStep through
 * TimeManager. unload cancels both timers, drops the loader and clears the list.
 */
using System;
using System.Collections;
using System.Collections.Generic;

public class SandyLoadQueue : RalreLinMonoBehaviour
{
	private List<SandyLoadQueueData> url_a;

	private ArrayList endResls = new ArrayList();

	/// <summary>
	/// Index into url_a of the item now loading; progress and endResls are computed from it.
	/// </summary>
	private int loadIndex;

	private SandyLoader loader;

	/// <summary>
	/// Handle of the per-item timeout, restarted for every item and cleared when the item ends.
	/// </summary>
	private int time_n;

	/// <summary>
	/// Handle of the loadStep delay before the next item starts.
	/// </summary>
	private int time_n2;

	/// <summary>
	/// Per-item timeout; a value of 0 or less disables it.
	/// </summary>
	public float overtime = 0f;

	/// <summary>
	/// Delay before the next item starts; a value of 0 or less starts it at once.
	/// </summary>
	public float loadStep = 0f;

	public void add(SandyLoadQueueData d)
	{
		if (this.url_a == null)
		{
			this.url_a = new List<SandyLoadQueueData>();
		}
		this.url_a.Add(d);
	}

	/// <summary>
	/// Requires a list from add or load first, because it reads url_a.Count.
	/// </summary>
	public bool isLoadEnd()
	{
		return this.loadIndex >= this.url_a.Count;
	}

	/// <summary>
	/// An empty list only dispatches onAllCompleteEvent and leaves the current state untouched.
	/// </summary>
	public void load(List<SandyLoadQueueData> a)
	{
		SandyDebug.loadLog(new object[]
		{
			"startloadQueue:" + a.Count
		});
		if (a.Count == 0)
		{
			this.dispatchEvent(SandyEventEnum.onAllCompleteEvent);
		}
		else
		{
			// When the same list is passed again, the reference is dropped first so that unload's
			// Clear does not empty the caller's list.
			if (this.url_a == a)
			{
				this.url_a = null;
			}
			this.unload();
			this.url_a = a;
			// unload has just reset loadIndex to 0, so loading begins with the first item.
			this.startLoad(a[this.loadIndex]);
		}
	}

	/// <summary>
	/// Restarts the current list from its first item, keeping the existing loader and its
	/// listeners.
	/// </summary>
	public void load()
	{
		this.loadIndex = 0;
		this.endResls.Clear();
		if (this.url_a == null)
		{
			return;
		}
		if (this.url_a.Count == 0)
		{
			return;
		}
		this.startLoad(this.url_a[this.loadIndex]);
	}

	private void startLoad(SandyLoadQueueData s)
	{
		// The loader and its three listeners are created lazily and reused for every item until
		// unload.
		if (this.loader == null)
		{
			this.loader = new SandyLoader();
			this.loader.addEventListener(SandyEventEnum.onProgressEvent, new SandyEvent.EventCallback(this.onLoaderProgress), string.Empty);
			this.loader.addEventListener(SandyEventEnum.onCompleteEvent, new SandyEvent.EventCallback(this.onLoaderComplete), string.Empty);
			this.loader.addEventListener(SandyEventEnum.onErrorEvent, new SandyEvent.EventCallback(this.onLoadError), string.Empty);
		}
		if (this.overtime > 0f)
		{
			this.clearSetTimeout(this.time_n);
			this.time_n = this.setTimeout(new TimerData.setFunction(this.overTimeEnd), this.overtime, "SandyLoadQueue");
		}
		this.loader.load(s);
	}

	/// <summary>
	/// A timed-out item is reported as onCompleteEvent with null data, so listeners cannot tell it
	/// apart from a load that returned nothing.
	/// </summary>
	private void overTimeEnd(params object[] args)
	{
		// endResls holds the index of every item already finished, so a late complete or error
		// for a timed-out item, or a timeout after completion, is ignored.
		if (this.endResls.IndexOf(this.loadIndex) == -1)
		{
			this.endResls.Add(this.loadIndex);
			SandyEvent sandyEvent = new SandyEvent(SandyEventEnum.onCompleteEvent, null, null);
			this.dispatchEvent(sandyEvent);
			if (this.loadStep > 0f)
			{
				this.time_n2 = TimeManager.Instance().setTimeout(new TimerData.setFunction(this.startNextLoad), this.loadStep, "SandyLoadQueue");
			}
			else
			{
				this.startNextLoad();
			}
		}
	}

	/// <summary>
	/// Clears url_a itself, which is the list last passed to load(a), so the caller's list becomes
	/// empty too.
	/// </summary>
	public void unload()
	{
		this.loadIndex = 0;
		this.endResls.Clear();
		this.clearSetTimeout(this.time_n);
		this.clearSetTimeout(this.time_n2);
		if (this.loader != null)
		{
			this.loader.unload();
			this.loader.removeAllEventListener();
		}
		this.loader = null;
		if (this.url_a != null)
		{
			this.url_a.Clear();
		}
	}

	/// <summary>
	/// The null check makes a delayed step that fires after unload do nothing.
	/// </summary>
	private void startNextLoad(params object[] args)
	{
		if (this.loader != null)
		{
			this.loadIndex++;
			if (this.loadIndex >= this.url_a.Count)
			{
				this.dispatchEvent(SandyEventEnum.onAllCompleteEvent);
			}
			else
			{
				this.startLoad(this.url_a[this.loadIndex]);
			}
		}
	}

	public string getLoadError()
	{
		return this.loader.getError();
	}

	private void onLoaderProgress(SandyEvent evt)
	{
		SandyEvent sandyEvent = new SandyEvent(SandyEventEnum.onProgressEvent, null, null);
		// Overall fraction = finished items plus the current item's share. With 4 items, index 1
		// and item progress 0.5: 1/4 + 0.5/4 = 0.375, and data becomes "37.50%(2/4)".
		sandyEvent.data2 = Convert.ToSingle(Convert.ToDouble(this.loadIndex) / Convert.ToDouble(this.url_a.Count) + Convert.ToDouble(evt.data) / Convert.ToDouble(this.url_a.Count));
		sandyEvent.data = string.Format("{0:F}", double.Parse(sandyEvent.data2.ToString()) * 100.0) + "%" + "(" + (this.loadIndex + 1) + "/" + this.url_a.Count + ")";
		this.dispatchEvent(sandyEvent);
	}

	/// <summary>
	/// A failed item is reported and then skipped, so the queue keeps going and still ends with
	/// onAllCompleteEvent.
	/// </summary>
	private void onLoadError(SandyEvent evt)
	{
		if (this.endResls.IndexOf(this.loadIndex) == -1)
		{
			this.endResls.Add(this.loadIndex);
			this.clearSetTimeout(this.time_n);
			this.dispatchEvent(SandyEventEnum.onErrorEvent);
			if (this.loadStep > 0f)
			{
				this.time_n2 = TimeManager.Instance().setTimeout(new TimerData.setFunction(this.startNextLoad), this.loadStep, "SandyLoadQueue");
			}
			else
			{
				this.startNextLoad();
			}
		}
	}

	/// <summary>
	/// Forwards the loader as target and its resData as data, then moves on to the next item.
	/// </summary>
	private void onLoaderComplete(SandyEvent evt)
	{
		if (this.endResls.IndexOf(this.loadIndex) == -1)
		{
			this.endResls.Add(this.loadIndex);
			this.clearSetTimeout(this.time_n);
			SandyEvent sandyEvent = new SandyEvent(SandyEventEnum.onCompleteEvent, null, null);
			sandyEvent.target = (evt.target as SandyLoader);
			sandyEvent.data = (evt.target as SandyLoader).resData;
			this.dispatchEvent(sandyEvent);
			if (this.loadStep > 0f)
			{
				this.time_n2 = TimeManager.Instance().setTimeout(new TimerData.setFunction(this.startNextLoad), this.loadStep, "SandyLoadQueue");
			}
			else
			{
				this.startNextLoad();
			}
		}
	}
}
