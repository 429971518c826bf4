using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// The shared bundle loaders, one per bundle. newLoader hands out the loader of a bundle and
/// records the asker's reference (ResTempData.resIdNoScene2); removeLoader lets a reference go.
/// </summary>
public class BundleGroupLoaderTask : RalreLinMonoBehaviour
{
    static readonly Dictionary<string, BundleGroupLoader> loaders = new Dictionary<string, BundleGroupLoader>();

    public static BundleGroupLoader newLoader(ResTempData dat)
    {
        string key = dat.resIdNoScene_low;
        BundleGroupLoader l;
        if (!loaders.TryGetValue(key, out l) || l.isDispose)
        {
            l = new BundleGroupLoader();
            l.key = key;
            l.resData = dat;
            loaders[key] = l;
        }
        l.addResRef(dat.resIdNoScene2);
        return l;
    }

    /// <summary>Called by a loader that disposed itself.</summary>
    public static void removeLoaderByMyself(string key)
    {
        BundleGroupLoader l;
        if (!string.IsNullOrEmpty(key) && loaders.TryGetValue(key, out l) && l.isDispose)
        {
            loaders.Remove(key);
        }
    }

    /// <summary>The reference r lets go of the bundle it holds.</summary>
    public static void removeLoader(string r, bool imm)
    {
        foreach (BundleGroupLoader l in new List<BundleGroupLoader>(loaders.Values))
        {
            if (l.hasResRef(r))
            {
                l.Dispose(r, imm);
            }
        }
    }

    /// <summary>Whether a shared loader holds this bundle.</summary>
    public static bool holds(AssetBundle ab)
    {
        if (ab == null)
        {
            return false;
        }
        foreach (BundleGroupLoader l in loaders.Values)
        {
            if (l.assetBundle == ab)
            {
                return true;
            }
        }
        return false;
    }

    public static List<string> logs()
    {
        List<string> a = new List<string>();
        a.Add("bundle loaders," + loaders.Count);
        foreach (BundleGroupLoader l in loaders.Values)
        {
            a.Add(l.log());
        }
        return a;
    }
}
