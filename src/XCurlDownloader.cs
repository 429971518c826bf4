/*
 * Downloads one file at a time through XCurl into outPath plus ".tmp", then polls the task every
 * frame from a coroutine. It reports start, cancel, error, progress and completion to an optional
 * IListener. On finish the temp file replaces the destination, and a CRC32 is computed over
 * several frames (an MD5 hex string when isEXP is set) and compared with the public Crc field. A
 * mismatch deletes the file and reports OnPatchCrcInvalid. Starting a new download stops the
 * previous poll coroutine but does not cancel its XCurl task.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using ElviLix;
using System;
using System.IO;
using System.Security.Cryptography;
using System.Diagnostics;

public class XCurlDownloader : MonoBehaviour
{
    /// <summary>
    /// Called from the polling coroutine on Unity's main thread. Every call is skipped while no
    /// listener is set.
    /// </summary>
    public interface IListener
    {
        void OnStart(uint taskId);
        void OnFinish(uint taskId);
        void OnCancelled(uint taskId);
        void OnError(uint taskId, int curlCode, int httpCode);
        void OnProgress(uint taskId, long currSize, long totalSize, long speed, long sizeDelta);
        void OnPatchCrcInvalid(string filename);
        void OnStartPatchCrc();
        void OnPatchDownloadComplete (long localFileSize);
        void onCheckCrcProgress(long readLen, long totalLen);
    }

	private IListener mListener;

	public IListener Listener
	{
		get { return mListener; }
		set { mListener = value; }
	}

	Coroutine cor;
	string tmp_localPath;
	string localPath;
    string fileName;
    FileStream m_CurrentStream;
    string downfileCrc = null;
	public string Crc;
    public bool isEXP;
    /// <summary>
    /// Last failure text. Only StartDownload clears it.
    /// </summary>
    string strErr;

	void CreateDirectories(System.IO.DirectoryInfo dir)
	{
		// Missing parents are created first, from the outermost folder inward.
		if (!dir.Parent.Exists)
			CreateDirectories(dir.Parent);
		dir.Create();
	}

	public uint StartDownload(string url, string postData, int timeout, List<string> headers, string outPath)
	{
        try {
            // A failure to create folders is only logged, and the download still starts.
            CreateDirectories(new DirectoryInfo(Path.GetDirectoryName(outPath)));
        }catch (Exception e) {
            SandyDebug.Log("XCurlDownloader.StartDownload CreateDirectories fail. outPath : ", outPath);
        }

		strErr = string.Empty;
		// Data goes to the .tmp file and is moved over outPath only after XCurl reports the task
		// finished. fileName is what OnPatchCrcInvalid receives.
		tmp_localPath = outPath + ".tmp";
		localPath = outPath;
        fileName = StringUtils.getNameByURL(outPath);
		SandyDebug.loadLog("XCurlDownloader StartDownload", url, tmp_localPath, outPath);

		uint taskId = XCurl.CreateDownloadTask(url, postData, timeout, tmp_localPath);
		if (headers != null)
		{
			foreach (string header in headers)
				XCurl.AddHttpHeader(taskId, header);
		}
		XCurl.StartDownloadTask(taskId);

		// Only one poll coroutine is kept. An earlier task keeps running in XCurl but is no longer
		// watched.
		if (cor != null)
			StopCoroutine(cor);

		cor =
        StartCoroutine(UpdateDownloadState(taskId));

		return taskId;
	}

	/// <summary>
	/// Same as StartDownload plus a low-speed limit, but strErr is not cleared; an earlier
	/// polling coroutine is stopped before the new one starts.
	/// </summary>
	public uint StartDownloadEx(string url, string postData, int timeout, int lowSpeedLimit, int lowSpeedTime, List<string> headers, string outPath)
	{
        try {
            CreateDirectories(new DirectoryInfo(Path.GetDirectoryName(outPath)));
        }catch (Exception e) {
            SandyDebug.Log("XCurlDownloader.StartDownloadEx CreateDirectories fail. outPath : ", outPath);
        }
		tmp_localPath = outPath + ".tmp";
		localPath = outPath;
        fileName = StringUtils.getNameByURL(outPath);
		SandyDebug.loadLog("XCurlDownloader StartDownloadEx ", url, tmp_localPath, outPath);

		uint taskId = XCurl.CreateDownloadTask(url, postData, timeout, tmp_localPath);
		if (headers != null)
		{
			foreach (string header in headers)
				XCurl.AddHttpHeader(taskId, header);
		}
		// Passes the low-speed threshold and period to XCurl before the task starts.
		XCurl.SetLowSpeedLimit(taskId, lowSpeedLimit, lowSpeedTime);
		XCurl.StartDownloadTask(taskId);

		if (cor != null)
			StopCoroutine(cor);

		cor =
        StartCoroutine(UpdateDownloadState(taskId));

		return taskId;
	}

    public string getError() {
        return strErr;
    }
    
	/// <summary>
	/// True while a polling coroutine runs, since cor is reset to null when polling
	/// ends.
	/// </summary>
	public bool isDownloading()
	{
        if (cor != null) {
            return true;
        }
        return false;
	}

	public void CancelDownload(uint taskId)
	{
		SandyDebug.Log("XCurlDownloader.CancelDownload taskId : " + taskId);
		// Cancellation shows up on a later frame, when the poller sees task.cancelled equal to 2
		// and calls OnCancelled.
		XCurl.CancelDownloadTask(taskId);
	}

    private IEnumerator UpdateDownloadState(uint taskId)
    {
    	// Per-task state kept across frames: whether OnStart fired, the last curl code seen, the
    	// previous started flag, a five-slot ring of speed samples and the byte count at the last
    	// sample.
    	bool startNotified = false;
    	int lastCurlErrorCode = 0;
    	int lastStarted = 0;
        long[] speeds = new long[5];
    	long speedIndex = 0;
    	long lastSize = -1;

    	Stopwatch sw = Stopwatch.StartNew();
    	while (true)
    	{
    		// The coroutine waits a frame before the first query, so even an instant finish is
    		// handled on a later frame.
    		yield return null;

    		XCurl.DownloadTask task = XCurl.GetTaskInfo(taskId);
    		if (!startNotified && task.started == 1)
    		{
    			if (mListener != null)
    				mListener.OnStart(taskId);
    			startNotified = true;
    		}

    		if (task.cancelled == 2)
    		{
    			if (mListener != null)
    				mListener.OnCancelled(taskId);
    			cor = null;
    			yield break;
    		}

    		if (task.finished == 1)
    		{
                try {
                    // The existing destination is removed first because File.Move does not
                    // overwrite.
                    SandyIO.DeleteFile(localPath);
                    File.Move(tmp_localPath, localPath);
                }catch(System.Exception e) {
                    SandyDebug.Log("XCurlDownloader crc error2222", e.ToString());
                    if (mListener != null) {
                        strErr = "[XCurlDownloader.UpdateDownloadState] DeleteFile, File.Move Exception";
                        mListener.OnPatchCrcInvalid(fileName);
                    }
                    // break leaves the loop and reaches cor = null after it, ending polling
                    // without OnFinish.
                    break;
                }

                try {
                    // A failed size lookup is only logged, and the hash step still runs.
                    if (mListener != null) mListener.OnPatchDownloadComplete(SandyIO.getFileSize(localPath));
                }catch(System.Exception) {
                    strErr = "XCurlDownloader.UpdateDownloadState getLocalFileSize fail. path : " + tmp_localPath;
                    SandyDebug.Log(strErr);
                }

                if (mListener != null) {
                    mListener.OnStartPatchCrc();
                }
                //校验crc
                yield return StartCoroutine(isEXP ? checkCrc2(localPath) : CheckCrc(localPath));

                // Waiting on the nested coroutine ensures downfileCrc is written before the
                // compare. This delete clears any leftover .tmp file.
                SandyIO.DeleteFile(tmp_localPath);
                // Ordinal string compare, so Crc must match the hash's text form, for example
                // uppercase hex without dashes for MD5.
                if (downfileCrc != Crc)
                {
                    SandyLuaIO.gameFullBehaviourReport(GameCustomBehaviourEventContants.behEvt_enterGame, "XCurlDownloader.crc1", string.Empty, string.Empty);
                    SandyDebug.Log("XCurlDownloader crc error", downfileCrc,Crc,localPath);
                    CancelDownload(taskId);
                    // The checked file is deleted so a mismatching file does not remain at
                    // outPath.
                    SandyIO.DeleteFile(localPath);
                    if (mListener != null){
                        strErr = "downfileCrc - " + downfileCrc + ", Crc - " + Crc;
                        mListener.OnPatchCrcInvalid(fileName);
                    }
                    cor = null;
                    yield break;
                }else{
                    if (mListener != null) {
                        SandyLuaIO.gameFullBehaviourReport(GameCustomBehaviourEventContants.behEvt_enterGame, "XCurlDownloader.m_UpdateListener", string.Empty, string.Empty);
                        mListener.OnFinish(taskId);
                    }
                }
    			cor = null;
    			yield break;
    		}

    		// A fresh start clears the remembered curl code, so the same error after a restart is
    		// reported again.
    		if (task.started == 1 && lastStarted != 1)
    			lastCurlErrorCode = 0;
    		lastStarted = task.started;

    		if (task.curlCode != lastCurlErrorCode)
    		{
    			lastCurlErrorCode = task.curlCode;
    			// Errors are reported only when both codes are positive. A new curl code without
    			// an HTTP status is remembered but not reported.
    			if (mListener != null && task.curlCode > 0 && task.httpCode > 0)
    			{
    				SandyDebug.Log("XCurlDownloader error", task.curlCode, task.httpCode);
    				mListener.OnError(taskId, task.curlCode, task.httpCode);
    			}
    		}
    		// The first poll takes the current size as the baseline, so the first delta is 0
    		// rather than the bytes already on disk.
    		if (lastSize < 0)
    			lastSize = task.currSize;

    		long sizeDelta = task.currSize - lastSize;

    		// Sampled about every 200 ms. For example, 50000 bytes over 250 ms stores 200000 bytes
    		// per second in the current slot. The reported speed averages all five slots, counting
    		// unfilled slots as 0.
    		if (sw.ElapsedMilliseconds >= 200)
    		{
    			lastSize = task.currSize;
    			speeds[speedIndex] = sizeDelta * 1000 / sw.ElapsedMilliseconds;
    			speedIndex = (speedIndex + 1) % 5;

    			long speed = (speeds[0] + speeds[1] + speeds[2] + speeds[3] + speeds[4]) / 5;
    			sw.Reset(); sw.Start();

    			if (mListener != null)
    				mListener.OnProgress(taskId, task.currSize, task.totalSize, speed, sizeDelta);
    		}
    	}
    	// Reached only through the break after a failed move.
    	cor = null;
    }

    IEnumerator CheckCrc(string patch)
    {
        SandyDebug.Log("XCurlDownloade CheckCrc start");
        if (!File.Exists(patch)) {
            yield break;
        }
        // Reads 2 MiB at a time and yields after every fifth read, so at most about 10 MiB is
        // hashed per frame.
        int size = 2097152;
        byte[] bytes = new byte[size];
        m_CurrentStream = new FileStream(patch, FileMode.Open, FileAccess.Read);
       
        CRC32 crc32 = new CRC32();
        int bytesRead = 0;
        long fileLen = m_CurrentStream.Length;
        long readLen = 0;
        int n = 0;
        while ((bytesRead = m_CurrentStream.Read(bytes, 0, size)) > 0)
        {
            readLen += bytesRead;
            crc32.Update(bytes, bytesRead);
            if (mListener != null) {
                mListener.onCheckCrcProgress(readLen, fileLen);
            }
            n++;
            if ((n % 5)==0) yield return null;
        }
        m_CurrentStream.Close();
        m_CurrentStream = null;
        SandyDebug.Log("XCurlDownloade CheckCrc end");
        // Written only after the whole file has been read.
        downfileCrc = crc32.Final();
    }

    private IEnumerator checkCrc2(string patch) {
        SandyDebug.Log("XCurlDownloade CheckCrc start");
        if (!File.Exists(patch)) {
            yield break;
        }
        // Reads 5 MiB at a time and yields every fifth read, so up to about 25 MiB is hashed per
        // frame.
        int bufferSize = 5242880;
        byte[] buffer = new byte[bufferSize];
        Stream inputStream = File.Open(patch, FileMode.Open, FileAccess.Read, FileShare.Read);
        
        HashAlgorithm hashAlgorithm = new MD5CryptoServiceProvider();
        int readLength = 0;
        byte[] output = new byte[bufferSize];
        int n = 0;
        long readLen = 0;
        while ((readLength = inputStream.Read (buffer, 0, buffer.Length)) > 0) {
            // TransformBlock adds each chunk to the hash. output only receives a copy of the input
            // bytes.
            hashAlgorithm.TransformBlock (buffer, 0, readLength, output, 0);
            readLen += readLength;
            if (mListener != null) {
                mListener.onCheckCrcProgress(readLen, inputStream.Length);
            }
            n++;
            if ((n % 5) == 0) yield return null;
        }
        // An empty final block completes the hash so that Hash can be read.
        hashAlgorithm.TransformFinalBlock (buffer, 0, 0);
        string md5 = System.BitConverter.ToString (hashAlgorithm.Hash);
        hashAlgorithm.Clear ();
        inputStream.Close ();
        // BitConverter writes byte pairs joined by dashes. Removing them leaves 32 uppercase hex
        // characters.
        md5 = md5.Replace("-", string.Empty);
        SandyDebug.Log("XCurlDownloade CheckCrc end");
        downfileCrc = md5;
    }
}
