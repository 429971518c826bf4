/*
 * Keeps static setup state: a list of names, a list of compData records pairing a GameObject with
 * a frame number, and two counters starting at zero.
 */
using UnityEngine;
using System.Collections.Generic;

public class SandyCompInit
{
	static List<string> comps = new List<string>();
	static List<compData> initComps = new List<compData>();
	static int init_index = 0;
	static int tmp_index = 0;

	public static void initComp ()
	{
		
	}
	
}

class compData
{
	public GameObject comp;
	public int frame;
}
