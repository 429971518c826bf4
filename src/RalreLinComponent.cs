/*
 * Routes event listener registration and removal. Each of the four overrides forwards to the
 * component returned by comp when it is non-null, and otherwise falls back to the base behaviour,
 * so a subclass that overrides comp sends all listeners to it. getGameObjectInfo fills panel from
 * the same GameObject once and keeps any panel already set.
 */
using UnityEngine;

public class RalreLinComponent : RalreLinMonoBehaviour {
	public int width ;
	public int height;
	[HideInInspector]
	public SandyPanel panel;

	/// <summary>
	/// Returns null here, so unless a subclass overrides it, every listener call goes to the base
	/// class.
	/// </summary>
	public virtual SandyComponent comp {
		get{
			return null;
		}
	}

	protected void getGameObjectInfo()
	{
		if(panel != null)
		{
			return;
		}

		panel = gameObject.GetComponent<SandyPanel>();
	}



	public override void addEventListener(string evtName, SandyEvent.EventCallback callback, string sign = "")
	{

		if (comp != null)
		{
			comp.addEventListener(evtName, callback, sign);
		}
		else
		{
			base.addEventListener(evtName, callback, sign);
		}
	}

	public override void addEventListener(string evtName, int callback, string sign = "")
	{
	
		if (comp != null)
		{
			comp.addEventListener(evtName, callback, sign);
		}
		else
		{

			base.addEventListener(evtName, callback, sign);
		}
	}
	

	public override void removeEventListener(string evtName, SandyEvent.EventCallback callback, string sign = "")
	{
	
		if (comp != null)
		{
			comp.removeEventListener(evtName, callback, sign);
		}
		else
		{

			base.removeEventListener(evtName, callback, sign);
		}
	}


	public override void removeEventListener(string evtName, int callback, string sign = "")
	{

		if (comp != null)
		{
			comp.removeEventListener(evtName, callback, sign);
		}
		else
		{

			base.removeEventListener(evtName, callback, sign);
		}
	}
}
