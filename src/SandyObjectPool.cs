/*
 * Reference-counts shared GameObjects in a static dictionary keyed by url plus "/" plus scene.
 * addPool registers an object or raises the count of an existing key, getPoolObj returns the
 * stored object and raises its count, and removePool lowers the count, destroying the object and
 * deleting the entry once the count reaches zero. Calls with a null or empty url or scene do
 * nothing, and getPoolObj returns null for them.
 */
using System.Collections.Generic;
using UnityEngine;

public class SandyObjectPoolData
{
    private int ref_total = 0;

    public UnityEngine.GameObject goobj;

    public string url;

    public void addRef()
    {
        ref_total = ref_total + 1;
    }

    public bool delRef()
    {
        ref_total = ref_total - 1;
        // A count at or below zero destroys the object and returns true, so removePool drops the
        // dictionary entry.
        if (ref_total <= 0)
        {
            if (goobj != null)
            {
                GameObject.Destroy(goobj);
            }
            goobj = null;
            return true;
        }
        return false;
    }
}


public class SandyObjectPool
{
    private static Dictionary<string, SandyObjectPoolData> map = new Dictionary<string, SandyObjectPoolData>();

    public static void addPool(string url, GameObject obj, string scene)
    {

        if (!string.IsNullOrEmpty(url) && !string.IsNullOrEmpty(scene))
        {

            string tempurl = url + "/" + scene;

            if (map.ContainsKey(tempurl))
            {
                // An existing key keeps its first object; the obj passed here is not stored, and
                // only the count rises.
                map[tempurl].addRef();
            }
            else
            {
                SandyObjectPoolData data = new SandyObjectPoolData();
                data.goobj = obj;
                data.url = tempurl;
                data.addRef();
                map[tempurl] = data;
            }
        }

    }

    public static void removePool(string url, GameObject obj, string scene)
    {

        if (!string.IsNullOrEmpty(url) && !string.IsNullOrEmpty(scene))
        {
            string tempurl = url + "/" + scene;
            if (map.ContainsKey(tempurl))
            {
                if (map[tempurl].delRef())
                {
                    map.Remove(tempurl);
                }
            }
        }
    }

    public static GameObject getPoolObj(string url, string scene)
    {
        if (!string.IsNullOrEmpty(url) && !string.IsNullOrEmpty(scene))
        {          
            string tempurl = url + "/" + scene;
            if (map.ContainsKey(tempurl))
            {
                map[tempurl].addRef();
                return map[tempurl].goobj;
            }
            else
            {
                return null;
            }
        }
        return null;
    }

}
