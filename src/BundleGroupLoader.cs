using System.Collections;
using System.Collections.Generic;
using System.IO;
using UnityEngine;

/// <summary>
/// Loads one asset bundle (from a file, from an update package, or over HTTP into a cache file)
/// and shares it: every loader that asks BundleGroupLoaderTask for the same bundle gets this
/// object and holds a reference on it. The bundle is unloaded when the last reference lets go
/// (after a frame while flag1 is set, so a loader that asks again at once finds it still there).
/// Listeners get onCompleteEvent (data2 the url, data3 the cache file) or onErrorEvent.
/// </summary>
public class BundleGroupLoader : RalreLinMonoBehaviour, IlaterDispose
{
    public const int loadType_file = 1;
    public const int loadType_pkg = 2;
    public const int loadType_www = 3;

    /// <summary>Disposing the last reference waits a frame before the bundle is unloaded.</summary>
    public static bool flag1 = true;
    /// <summary>A bundle inside an update package is read from the package file at its offset.</summary>
    public static bool flag2 = true;

    public string pkgPath = string.Empty;
    public int loadType;
    public int dispose_total;

    /// <summary>The key BundleGroupLoaderTask keeps this loader under.</summary>
    internal string key = string.Empty;
    readonly List<string> resRefs = new List<string>();
    AssetBundle _assetBundle;
    string loadedURL = string.Empty;
    string clientURL = string.Empty;
    Task task;
    bool loading;
    int laterFrame;

    public AssetBundle assetBundle
    {
        get { return _assetBundle; }
    }

    /// <summary>Whether a bundle inside an update package is loaded from the package file at its offset (else from its bytes).</summary>
    public static bool checkFlag2(ResTempData dat)
    {
        return flag2 && dat != null && !dat.isCompress2;
    }

    internal void addResRef(string r)
    {
        if (!string.IsNullOrEmpty(r) && resRefs.IndexOf(r) == -1)
        {
            resRefs.Add(r);
        }
        relive();
    }

    internal bool hasResRef(string r)
    {
        return resRefs.IndexOf(r) != -1;
    }

    public string log()
    {
        return StringUtils.appendString(pkgPath, ",type:", loadType.ToString(), ",refs:", resRefs.Count.ToString(),
            ",loaded:", (_assetBundle != null).ToString(), ",loading:", loading.ToString(), ",disposed:", dispose_total.ToString());
    }

    /// <summary>True (and a completion is sent) when url is already loaded; false while it loads.</summary>
    bool begin(string url, string client, int type)
    {
        if (_assetBundle != null && loadedURL == url)
        {
            sendComplete(url, client);
            return false;
        }
        if (loading && loadedURL == url)
        {
            return false;
        }
        unload();
        pkgPath = url;
        loadedURL = url;
        clientURL = client ?? string.Empty;
        loadType = type;
        loading = true;
        return true;
    }

    public void LoadFromFileAsync(string url)
    {
        if (begin(url, string.Empty, loadType_file))
        {
            task = new Task(loadRequest(url, string.Empty, AssetBundle.LoadFromFileAsync(url)));
        }
    }

    public void LoadFromMemoryAsync(string url, UpdateVerFile verFile)
    {
        if (!begin(url, string.Empty, loadType_pkg))
        {
            return;
        }
        AssetBundleCreateRequest r;
        if (checkFlag2(resData))
        {
            r = AssetBundle.LoadFromFileAsync(verFile.updateFile, 0, verFile.start);
        }
        else
        {
            verFile.read2();
            r = AssetBundle.LoadFromMemoryAsync(verFile.fileBy);
        }
        if (SandyLoader.load_flag3)
        {
            verFile.Dispose();
        }
        task = new Task(loadRequest(url, string.Empty, r));
    }

    /// <summary>
    /// Downloads url into clientURL (through clientURL.tmp, renamed when complete). A bundle is
    /// loaded from the downloaded bytes, decompressed first with isCompress2.
    /// </summary>
    public void LoadFromWWW(string url, string clientURL, bool isCompress2)
    {
        if (begin(url, clientURL, loadType_www))
        {
            task = new Task(loadWWW(url, clientURL, isCompress2));
        }
    }

    IEnumerator loadRequest(string url, string client, AssetBundleCreateRequest r)
    {
        yield return r;
        task = null;
        loading = false;
        if (r.assetBundle == null)
        {
            sendError(url, client, "bundle not loaded");
            yield break;
        }
        _assetBundle = r.assetBundle;
        sendComplete(url, client);
    }

    IEnumerator loadWWW(string url, string client, bool isCompress2)
    {
        WWW w = new WWW(url);
        yield return w;
        task = null;
        loading = false;
        if (!string.IsNullOrEmpty(w.error))
        {
            sendError(url, client, w.error);
            w.Dispose();
            yield break;
        }
        byte[] bytes = w.bytes;
        w.Dispose();
        if (!string.IsNullOrEmpty(client))
        {
            try
            {
                string tmp = client + ".tmp";
                SandyIO.CreateFileByByte(tmp, bytes);
                if (File.Exists(client))
                {
                    File.Delete(client);
                }
                File.Move(tmp, client);
            }
            catch (System.Exception e)
            {
                sendError(url, client, e.Message);
                yield break;
            }
        }
        if (StringUtils.isAssetBundle(url))
        {
            byte[] ab = isCompress2 ? SandyLuaUtil.deCompressBytes(bytes) : bytes;
            _assetBundle = ab != null ? AssetBundle.LoadFromMemory(ab) : null;
            if (_assetBundle == null)
            {
                sendError(url, client, "bundle not loaded");
                yield break;
            }
        }
        sendComplete(url, client);
    }

    void sendComplete(string url, string client)
    {
        dispatchEvent(new SandyEvent(SandyEventEnum.onCompleteEvent, this, url) { data3 = client });
    }

    void sendError(string url, string client, string error)
    {
        SandyDebug.LogWarning("BundleGroupLoader error", url, error);
        loadedURL = string.Empty;
        dispatchEvent(new SandyEvent(SandyEventEnum.onErrorEvent, error, url) { data3 = client });
    }

    /// <summary>Stops a load under way and unloads the bundle with the assets loaded from it.</summary>
    public void unload()
    {
        if (task != null)
        {
            task.Stop();
            task = null;
        }
        loading = false;
        if (_assetBundle != null)
        {
            _assetBundle.Unload(true);
        }
        _assetBundle = null;
        loadedURL = string.Empty;
    }

    /// <summary>Takes the loader off the delayed-dispose list: it is used again.</summary>
    public void relive()
    {
        if (laterFrame > 0)
        {
            ResManager.removeResAssets(this);
            laterFrame = 0;
        }
    }

    /// <summary>
    /// The reference r lets go; when it was the last the bundle goes, at once with imm (or while
    /// flag1 is off), else after a frame. True when the loader goes.
    /// </summary>
    public bool Dispose(string r, bool imm)
    {
        if (isDispose)
        {
            return false;
        }
        resRefs.Remove(r);
        if (resRefs.Count > 0)
        {
            return false;
        }
        if (imm || !flag1)
        {
            disposeGroup();
            return true;
        }
        return laterDispose(r);
    }

    public bool laterDispose(string r)
    {
        if (isDispose)
        {
            return false;
        }
        laterFrame = Time.frameCount;
        ResManager.addResAssets(this);
        return true;
    }

    public void checkAdd(int frame)
    {
        if (laterFrame <= 0)
        {
            laterFrame = frame;
        }
    }

    public bool checkDispose(int frame)
    {
        if (isDispose)
        {
            return true;
        }
        if (resRefs.Count > 0)
        {
            laterFrame = 0;
            return true;
        }
        if (frame - laterFrame < 1)
        {
            return false;
        }
        disposeGroup();
        return true;
    }

    public bool disposeNow(int frame)
    {
        if (ResManager.resAssets.IndexOf(this) == -1)
        {
            return false;
        }
        ResManager.removeResAssets(this);
        laterFrame = 0;
        if (resRefs.Count == 0)
        {
            disposeGroup();
        }
        return true;
    }

    public void clearResRef()
    {
        resRefs.Clear();
    }

    void disposeGroup()
    {
        laterFrame = 0;
        dispose_total++;
        unload();
        base.Dispose();
        BundleGroupLoaderTask.removeLoaderByMyself(key);
    }

    public override void Dispose()
    {
        if (isDispose)
        {
            return;
        }
        ResManager.removeResAssets(this);
        resRefs.Clear();
        disposeGroup();
    }
}
