/*
 * Runs one package download through a single static XCurlDownloader, which is created on first use
 * on a scene-persistent GameObject and then reused. Each start points that downloader's Listener,
 * Crc and isEXP at this instance and its ResTempData, then begins a task whose id is kept in
 * taskId. stop and pause cancel that task, resume starts a new one only when idle, and Reset
 * cancels and starts again. The listener callbacks clear the downloading flag on finish, error or
 * a bad CRC, and forward events to manager only when one is set.
 */
using UnityEngine;

/// <summary>
/// Downloads a package through XCurlDownloader (CRC32 checked, MD5 for an expansion pack) and is its listener;
/// reports to its SandyLoadPKGManager. url may be changed before Reset (another CDN line).
/// </summary>
public class SandyLoaderPKGCURL : RalreLinComponent, XCurlDownloader.IListener
{
    /// <summary>Start through StartDownloadEx with a low-speed limit (off: plain StartDownload).</summary>
    public static bool userNewBool = true;

    // Switches set from the server's func_open list (VersionListVO); none of the first commit's lines reads them.
    public static bool flag1;
    public static bool flag2;
    public static bool flag3;

    /// <summary>A download slower than lowSpeedLimit bytes/s for lowSpeedTime seconds fails (curl code 28).</summary>
    private const int lowSpeedLimit = 1;
    private const int lowSpeedTime = 30;

    private static XCurlDownloader downloader;

    public SandyLoadPKGManager manager;

    public string url;

    private ResTempData data;

    private uint taskId;

    private bool downloading;

    private string strErr = string.Empty;

    public void load(ResTempData data)
    {
        this.data = data;
        url = data.url;
        start();
    }

    private void start()
    {
        // The downloader is made only once and DontDestroyOnLoad keeps it across scene loads, so
        // every later start reuses the same object.
        if (downloader == null)
        {
            GameObject go = new GameObject("XCurlDownloader");
            Object.DontDestroyOnLoad(go);
            downloader = go.AddComponent<XCurlDownloader>();
        }
        // These are set again on every start because the downloader is shared, and Crc and isEXP
        // must match the data of this download.
        downloader.Listener = this;
        downloader.Crc = data.crc;
        downloader.isEXP = data.isEXP;
        // Clearing strErr makes getError fall back to the downloader's own error until OnError
        // fills it in again.
        strErr = string.Empty;
        downloading = true;
        if (userNewBool)
        {
            taskId = downloader.StartDownloadEx(url, null, 0, lowSpeedLimit, lowSpeedTime, null, data.clientURL);
        }
        else
        {
            taskId = downloader.StartDownload(url, null, 0, null, data.clientURL);
        }
    }

    public void stop()
    {
        // The flag guard means a second stop, or a stop after OnFinish or OnError, sends no
        // further cancel.
        if (downloading)
        {
            downloading = false;
            downloader.CancelDownload(taskId);
        }
    }

    public void pause()
    {
        stop();
    }

    public void resume()
    {
        // Resume starts the download over through start, which gets a new taskId.
        if (!downloading)
        {
            start();
        }
    }

    public void Reset()
    {
        stop();
        start();
    }

    public bool isDownloading()
    {
        return downloading;
    }

    public string getError()
    {
        // The message built by OnError wins. With strErr empty, the downloader's error is
        // returned, or the empty string when no downloader exists yet.
        return string.IsNullOrEmpty(strErr) && downloader != null ? downloader.getError() : strErr;
    }

    public void OnStart(uint id)
    {
        trace("SandyLoaderPKGCURL start", id, url);
    }

    public void OnFinish(uint id)
    {
        downloading = false;
        if (manager != null)
        {
            manager.dispatchEvent(SandyEventEnum.onCompleteEvent);
        }
    }

    public void OnCancelled(uint id)
    {
        trace("SandyLoaderPKGCURL cancelled", id);
    }

    public void OnError(uint id, int curlCode, int httpCode)
    {
        downloading = false;
        // The task is cancelled by the id the downloader reported, before the error is built and
        // dispatched.
        downloader.CancelDownload(id);
        strErr = "curl " + curlCode + ", http " + httpCode + ", " + url;
        if (manager != null)
        {
            manager.dispatchError(curlCode, httpCode);
        }
    }

    public void OnProgress(uint id, long currSize, long totalSize, long speed, long sizeDelta)
    {
        if (manager != null)
        {
            manager.dispatchProgress(System.IO.Path.GetFileName(data.clientURL), currSize, totalSize, speed, sizeDelta);
        }
    }

    public void OnPatchCrcInvalid(string filename)
    {
        // Only the flag is cleared here; no cancel is sent for the task.
        downloading = false;
        if (manager != null)
        {
            manager.dispatchError(ErrorEnum.error_crc_code, null);
        }
    }

    public void OnStartPatchCrc()
    {
        if (manager != null)
        {
            manager.dispatchEvent(SandyEventEnum.startCrcCheckEvent);
        }
    }

    public void OnPatchDownloadComplete(long localFileSize)
    {
        if (manager != null)
        {
            manager.dispatchDownloadComplete(localFileSize);
        }
    }

    public void onCheckCrcProgress(long readLen, long totalLen)
    {
        if (manager != null)
        {
            manager.dispatchCrcProgress(readLen, totalLen);
        }
    }
}
