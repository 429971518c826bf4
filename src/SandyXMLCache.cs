/*
 * Instances register in a static list on Awake; dispose2 destroys each surviving one's GameObject,
 * then clears the list.
 */
using UnityEngine;
using System.Collections.Generic;

public class SandyXMLCache : MonoBehaviour {
	
	
	static List<SandyXMLCache> caches=new List<SandyXMLCache>();
	
	
	void Awake()
	{
		caches.Add(this);		
	}
	
	public static void dispose2()
	{	
		for(int i=0;i<caches.Count;i++)
		{			
			if(caches[i]!=null)
				Destroy(caches[i].gameObject);
		}		
		caches.Clear();
	}
	
}
