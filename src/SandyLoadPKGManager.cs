/// <summary>
/// Downloads one package (patch, expansion pack) to ResTempData.clientURL and checks it against ResTempData.crc.
/// The work goes to SandyLoaderPKGCURL (XCurlDownloader) when userCURL is on or for an expansion pack (isEXP: only
/// XCurlDownloader checks those by MD5), otherwise to SandyLoaderPKG (ElviLix.UpdateManager, resumable).
/// Events on this object:
///   onProgressEvent: data speed (KB/s, int), data2 "n%", data3 progress 0..1 (float), data4 file name, data5 total bytes
///                    (int), data6 seconds left (long, when the speed is known), data7 bytes so far (int), data8 bytes
///                    since the last event (int)
///   OnDownloadCompleteEvent: data5 the file's size (long);  startCrcCheckEvent;
///   onCheckCrcProgressEvent: data2 "n%", data3 0..1 (float);  onCompleteEvent;
///   onErrorEvent: data2 the HTTP status (int, when known), data3 the error code (int: ErrorEnum or curl code).
/// </summary>
public class SandyLoadPKGManager : RalreLinComponent
{
    public static bool userCURL;

    public SandyLoaderPKG pkgLoader;

    public SandyLoaderPKGCURL pkgCURL;

    public string url
    {
        get
        {
            if (pkgCURL != null)
            {
                return pkgCURL.url;
            }
            return pkgLoader != null ? pkgLoader.url : null;
        }
    }

    public void load(ResTempData data)
    {
        shutDown();
        if (userCURL || data.isEXP)
        {
            pkgCURL = new SandyLoaderPKGCURL();
            pkgCURL.manager = this;
            pkgCURL.load(data);
        }
        else
        {
            pkgLoader = new SandyLoaderPKG();
            pkgLoader.manager = this;
            pkgLoader.load(data);
        }
    }

    /// <summary>Stops the download for good; its loader no longer reports here.</summary>
    public void shutDown()
    {
        stop();
        if (pkgLoader != null)
        {
            pkgLoader.manager = null;
        }
        if (pkgCURL != null)
        {
            pkgCURL.manager = null;
        }
        pkgLoader = null;
        pkgCURL = null;
    }

    public void stop()
    {
        if (pkgCURL != null)
        {
            pkgCURL.stop();
        }
        if (pkgLoader != null)
        {
            pkgLoader.stop();
        }
    }

    public void resume()
    {
        if (pkgCURL != null)
        {
            pkgCURL.resume();
        }
        if (pkgLoader != null)
        {
            pkgLoader.resume();
        }
    }

    public void pause()
    {
        if (pkgCURL != null)
        {
            pkgCURL.pause();
        }
        if (pkgLoader != null)
        {
            pkgLoader.pause();
        }
    }

    /// <summary>Starts the download again from its (possibly changed) url.</summary>
    public void Reset()
    {
        if (pkgCURL != null)
        {
            pkgCURL.Reset();
        }
        if (pkgLoader != null)
        {
            pkgLoader.Reset();
        }
    }

    public bool isDownloading()
    {
        if (pkgCURL != null)
        {
            return pkgCURL.isDownloading();
        }
        return pkgLoader != null && pkgLoader.isDownloading();
    }

    public string getError()
    {
        if (pkgCURL != null)
        {
            return pkgCURL.getError();
        }
        return pkgLoader != null ? pkgLoader.getError() : string.Empty;
    }

    internal void dispatchProgress(string fileName, long currSize, long totalSize, long speed, long sizeDelta)
    {
        float progress = totalSize > 0 ? (float)currSize / totalSize : 0f;
        SandyEvent evt = new SandyEvent(SandyEventEnum.onProgressEvent, (int)(speed / 1024), (int)(progress * 100) + "%");
        evt.data3 = progress;
        evt.data4 = fileName;
        evt.data5 = (int)totalSize;
        if (speed > 0)
        {
            evt.data6 = (totalSize - currSize) / speed;
        }
        evt.data7 = (int)currSize;
        evt.data8 = (int)sizeDelta;
        dispatchEvent(evt);
    }

    internal void dispatchCrcProgress(long readLen, long totalLen)
    {
        float progress = totalLen > 0 ? (float)readLen / totalLen : 1f;
        SandyEvent evt = new SandyEvent(SandyEventEnum.onCheckCrcProgressEvent, null, (int)(progress * 100) + "%");
        evt.data3 = progress;
        dispatchEvent(evt);
    }

    internal void dispatchDownloadComplete(long size)
    {
        SandyEvent evt = new SandyEvent(SandyEventEnum.OnDownloadCompleteEvent);
        evt.data5 = size;
        dispatchEvent(evt);
    }

    internal void dispatchError(int code, object httpCode)
    {
        SandyEvent evt = new SandyEvent(SandyEventEnum.onErrorEvent, null, httpCode);
        evt.data3 = code;
        dispatchEvent(evt);
    }
}
