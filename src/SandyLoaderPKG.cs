/*
 * Drives the shared UpdateManager singleton for one package download and forwards its callbacks to
 * the owning SandyLoadPKGManager. The load method fills in the remote URL, local path, file name
 * and CRC, registers this object as the listener, and starts. Pause, resume and Reset act on the
 * singleton directly, while stop acts only while this object is still the listener. Each callback
 * checks manager first, so once shutDown clears it, late callbacks only record errors and report
 * nothing.
 */
using System.IO;
using ElviLix;

/// <summary>
/// Downloads a package through ElviLix.UpdateManager (resumable with Range requests, CRC32 checked) and is its
/// IUpdateListener; reports to its SandyLoadPKGManager.
/// </summary>
public class SandyLoaderPKG : RalreLinComponent, IUpdateListener
{
    public SandyLoadPKGManager manager;

    private string strErr = string.Empty;

    /// <summary>
    /// Size at the previous progress callback, for the per-event delta.
    /// </summary>
    private long lastSize;

    public string url
    {
        get { return UpdateManager.instan != null ? UpdateManager.instan.RemoteUrl : null; }
    }

    public void load(ResTempData data)
    {
        UpdateManager.Initialize();
        UpdateManager um = UpdateManager.instan;
        um.RemoteUrl = data.url;
        um.LocalPath = data.clientURL;
        um.FileName = Path.GetFileName(data.clientURL);
        um.Crc = data.crc;
        um.UpdateListener = this;
        strErr = string.Empty;
        // Reset to zero so the first progress delta equals all bytes so far.
        lastSize = 0;
        um.StartDownload();
    }

    public void stop()
    {
        // A newer loader may have taken over the singleton; this stops it only while it still
        // listens here.
        if (UpdateManager.instan != null && UpdateManager.instan.UpdateListener == this)
        {
            UpdateManager.StopUpdate();
        }
    }

    public void resume()
    {
        UpdateManager.instan.resume();
    }

    public void pause()
    {
        UpdateManager.instan.pause();
    }

    /// <summary>Stops and starts again from UpdateManager.RemoteUrl; the part in the .tmp file is kept.</summary>
    public void Reset()
    {
        strErr = string.Empty;
        UpdateManager.instan.Reset();
        UpdateManager.instan.StartDownload();
    }

    public bool isDownloading()
    {
        return UpdateManager.instan != null && UpdateManager.instan.isDownloading();
    }

    public string getError()
    {
        return strErr;
    }

    public void OnUpdatePatchBreakPointDownload(string fileName)
    {
        trace("SandyLoaderPKG resumes", fileName);
    }

    public void OnDownloadProgress(string fileName, long currSize, long totalSize, long speed)
    {
        // If sizes go from 1000 to 3000, the delta is 2000.
        long delta = currSize - lastSize;
        lastSize = currSize;
        if (manager != null)
        {
            manager.dispatchProgress(fileName, currSize, totalSize, speed, delta);
        }
    }

    public void OnDownloadFinish(string fileName)
    {
        if (manager == null)
        {
            return;
        }
        // The size is read from the local path and is 0 when no file is there.
        manager.dispatchDownloadComplete(SandyIO.getFileSize(UpdateManager.instan.LocalPath));
        // Checked again because a listener of the previous event may have called shutDown, which
        // clears manager.
        if (manager != null)
        {
            manager.dispatchEvent(SandyEventEnum.onCompleteEvent);
        }
    }

    public void OnDownloadError(int code)
    {
        // Kept for getError even when no manager is left to hear the event.
        strErr = "download error " + code + " " + url;
        if (manager != null)
        {
            manager.dispatchError(code, null);
        }
    }

    public void OnUpdateStop()
    {
        trace("SandyLoaderPKG stopped", url);
    }

    public void OnPatchCrcInvalid(string fileName)
    {
        strErr = "crc error " + fileName;
        if (manager != null)
        {
            manager.dispatchError(ErrorEnum.error_crc_code, null);
        }
    }
}
