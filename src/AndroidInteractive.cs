/*
 * Reads Android device details by fetching the player's current activity once in Awake, then
 * calling static Java methods on that activity's class by name and returning their string or int
 * results as received. Every query goes through jo, so Awake must have run before any of them is
 * called.
 */
using UnityEngine;

public class AndroidInteractive : MonoBehaviour
{
	AndroidJavaClass jc;
	AndroidJavaObject jo;

	void Awake ()
	{

		jc = new AndroidJavaClass ("com.unity3d.player.UnityPlayer");
		jo = jc.GetStatic<AndroidJavaObject> ("currentActivity");
	}

	public string getMacAddress ()
	{
	
		return jo.CallStatic<string> ("getMacAddress");
	}
	public string model ()
	{
		// Joins two Java calls, brand first, with " / " between them; a brand of A and a model of
		// B give "A / B".
		return brand() + " / " + jo.CallStatic<string> ("model");
	}
	string brand ()
	{
		return jo.CallStatic<string> ("brand");
	}
	public int getAvailableInternalMemorySize ()
	{
		return jo.CallStatic<int> ("getAvailableInternalMemorySize");
	}
	public int getTotalInternalMemorySize ()
	{
		return jo.CallStatic<int> ("getTotalInternalMemorySize");
	}
	public int getAvailableExternalMemorySize ()
	{
		return jo.CallStatic<int> ("getAvailableExternalMemorySize");
	}
	public int getTotalExternalMemorySize ()
	{
		return jo.CallStatic<int> ("getTotalExternalMemorySize");
	}
	public string GetNetIp ()
	{
		return jo.CallStatic<string> ("GetNetIp");
	}
	public string version ()
	{
		return jo.CallStatic<string> ("version");
	}
	public int getNetWorkType ()
	{
		return jo.CallStatic<int> ("getNetWorkType");
	}
	
}
