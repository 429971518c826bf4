/*
 * Downloads queued jobs one at a time with WebClient, either to a file on disk or into memory as
 * bytes. Callers add jobs with push, and HandleLog polls every 100 ms, letting download take the
 * oldest job only while startDownBool shows no transfer is active. File jobs write to a ".tmp"
 * path and rename it once the download succeeds. Progress, completion and errors are pushed as
 * RequestMessage objects onto the queues supplied with each job. When a job completes, unload
 * detaches the handlers and disposes the client, then killThread clears startDownBool and removes
 * this object from DownloadThreadPool.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using System.Net;
using System.Net.Security;
using System.Security.Cryptography.X509Certificates;

public class DownloadFile : ThreadBase {
	private RequestMessageQueue progressCall;

	private RequestMessageQueue completeCall;

	private RequestMessageQueue errorCall;

	public bool startDownBool = false;

	public int downThreadIndex = 0;

	private string crc = string.Empty;

	private WebClient downClient;

	public string httpURL;

	public string clientURL;

	private string ClientURL2;

	public int progress;

	public byte[] content;

	public Exception error;

	private AsyncCompletedEventHandler chandle;

	private bool isrun = true;

	/// <summary>
	/// Pending jobs in the order they were pushed. Each job needs at least six entries: URL, local
	/// path or null, progress queue, complete queue, error queue, crc.
	/// </summary>
	private List<ArrayList> downs = new List<ArrayList>();

	public string getContStr() {
		if (content == null) {
			return string.Empty;
		}
		return ConvertUtils.byteArrayToString(content);
	}

	public void push(ArrayList dd) {
		downs.Add(dd);
	}

	/// <summary>
	/// Loops until isrun is false or thread is null. A job is started only when none is active.
	/// </summary>
	public void HandleLog() {
		isrun = true;
		while (isrun) {
			if (thread == null) break;
			download();
			System.Threading.Thread.Sleep(100);
		}
	}

	/// <summary>
	/// Accepts a server certificate only when there are no SSL policy errors.
	/// </summary>
	private bool CheckValidationResult(object sender, X509Certificate certificate, X509Chain chain, SslPolicyErrors errors) {
		return errors == SslPolicyErrors.None;
	}

	private void download() {
		ArrayList arrayList = null;
		if (downs.Count > 0 && !startDownBool) {
			arrayList = downs[0];
			downs.RemoveAt(0);
		}
		if (arrayList == null) {
			return;
		}
		error = null;
		startDownBool = true;
		// Null entries leave the earlier job's queues and crc in place. Only the two path fields
		// are reset here, so a job without a local path becomes an in-memory download.
		ClientURL2 = string.Empty;
		clientURL = null;
		if (arrayList[0] != null) {
			httpURL = arrayList[0].ToString();
		}
		if (arrayList[1] != null) {
			clientURL = arrayList[1].ToString();
			// For example, "data/a.json" is downloaded to "data/a.json.tmp".
			ClientURL2 = clientURL + ".tmp";
		}
		if (arrayList[2] != null) {
			progressCall = arrayList[2] as RequestMessageQueue;
		}
		if (arrayList[3] != null) {
			completeCall = arrayList[3] as RequestMessageQueue;
		}
		if (arrayList[4] != null) {
			errorCall = arrayList[4] as RequestMessageQueue;
		}
		if (arrayList[5] != null) {
			crc = arrayList[5].ToString();
		}
		startDownBool = true;
		trace("DownloadFile:http:" + httpURL + "/client:" + clientURL);
		try {
			if (downClient != null) {
				downClient.Dispose();
			}
		} catch (Exception) {
		}
		if (!string.IsNullOrEmpty(clientURL)) {
			// Removes any stale temporary file before CreateFile makes a new empty one at that
			// path.
			DeleteFile(ClientURL2);
			// This sets a process-wide callback, so it applies to every ServicePointManager
			// request, not only this client.
			ServicePointManager.ServerCertificateValidationCallback = CheckValidationResult;
			downClient = new WebClient();
			downClient.Headers.Add("Accept-Language", "zh-cn");
			downClient.Headers.Add("Accept-Encoding", "identity");
			downClient.DownloadProgressChanged += client_DownloadProgressChanged;
			// The handler is kept in chandle so that unload can later remove the same delegate.
			chandle = client_DownloadFileCompleted2;
			downClient.DownloadFileCompleted += chandle;
			CreateFile(ClientURL2, string.Empty);
			try {
				downClient.DownloadFileAsync(new Uri(httpURL), ClientURL2);
			} catch (Exception e) {
				error = e;
				trace(e.StackTrace);
				if (errorCall != null) {
					errorCall.push(new RequestMessage(this,error));
				}
				// A failure while starting the transfer ends the job at once through killThread.
				killThread();
			}
		} else {
			downClient = new WebClient();
			downClient.DownloadProgressChanged += client_DownloadProgressChanged;
			downClient.DownloadDataCompleted += client_DownloadFileCompleted;
			try {
				downClient.DownloadDataAsync(new Uri(httpURL));
			} catch (Exception e) {
				error = e;
				trace(e.StackTrace);
				if (errorCall != null) {
					errorCall.push(new RequestMessage(this,error));
				}
				killThread();
			}
		}
	}

	private void client_DownloadProgressChanged(object sender, DownloadProgressChangedEventArgs e) {
		progress = e.ProgressPercentage;
		if (progressCall != null) {
			progressCall.push(new RequestMessage(this, progress));
		}
	}

	/// <summary>
	/// unload runs first, so the client is released before either queue is notified.
	/// </summary>
	private void client_DownloadFileCompleted2(object sender, AsyncCompletedEventArgs e) {
		unload();
		if (e.Error != null) {
			trace("download file" + e.Error);
			error = e.Error;
			if (errorCall != null) {
				errorCall.push(new RequestMessage(this, error));
			}
		} else {
			//重命名文件。
			try{
				DeleteFile(clientURL);
				// Replaces the existing target with the finished temporary file. If the rename
				// fails, the error is swallowed and completion is still reported.
				System.IO.File.Move(ClientURL2,clientURL);
			}catch(System.Exception){
				
			}
			// IndexOf matches the extension anywhere in the path, so "x.txt.bak" is also read as
			// text. Other files report an empty string.
			if (clientURL.IndexOf(".txt") != -1 || clientURL.IndexOf(".xml") != -1 || clientURL.IndexOf(".json") != -1) {
				string text = LoadFile(clientURL);
				if (completeCall != null) {
					completeCall.push(new RequestMessage(this, text));
				}
			} else if (completeCall != null) {
				completeCall.push(new RequestMessage(this, string.Empty));
			}
		}
	}

	/// <summary>
	/// Returns an empty string when the path is empty, names an asset bundle or zip, or cannot be
	/// read.
	/// </summary>
	private string LoadFile(string path) {
		if (string.IsNullOrEmpty(path)) {
			return string.Empty;
		}
		if (path.IndexOf(".assetbundle") != -1) {
			return string.Empty;
		}
		if (path.IndexOf(".zip") != -1) {
			return string.Empty;
		}
		StreamReader streamReader = null;
		string result = string.Empty;
		try {
			streamReader = File.OpenText(path);
			result = streamReader.ReadToEnd();
		} catch (Exception ex) {
			trace("error", ex.ToString());
		}
		if (streamReader != null) {
			streamReader.Close();
			streamReader.Dispose();
		}
		return result;
	}

	/// <summary>
	/// Handles in-memory jobs and stores the bytes in content, where getContStr can read them as a
	/// string.
	/// </summary>
	private void client_DownloadFileCompleted(object sender, DownloadDataCompletedEventArgs e) {
		unload();
		if (e.Error != null) {
			error = e.Error;
			if (errorCall != null) {
				errorCall.push(new RequestMessage(this, error));
			}
		} else {
			content = e.Result;
			if (completeCall != null) {
				completeCall.push(new RequestMessage(this, content));
			}
		}
	}

	public void unload() {
		if (downClient != null) {
			try {
				downClient.DownloadProgressChanged -= client_DownloadProgressChanged;
				downClient.DownloadDataCompleted -= client_DownloadFileCompleted;
				if (this.chandle != null) {
					downClient.DownloadFileCompleted -= this.chandle;
				}
				downClient.Dispose();
			} catch (Exception e) {
				trace(e.ToString());
			}
		}
		downClient = null;
		killThread();
	}

	/// <summary>
	/// Cancels only when both URLs match the current job.
	/// </summary>
	public void stopload(string httpurl, string clienturl) {
		if (httpURL == httpurl && clientURL == clienturl) {
			unload();
		}
	}

	/// <summary>
	/// Creates the missing directory and an empty file. If a file already exists, it is left
	/// untouched.
	/// </summary>
	private void CreateFile(string path, string info, bool append = false) {
		StreamWriter streamWriter;
		FileInfo fileInfo = new FileInfo(path);
		if (!fileInfo.Exists) {
			if (!fileInfo.Directory.Exists) {
				System.IO.Directory.CreateDirectory(fileInfo.Directory.FullName);
			}
			streamWriter = fileInfo.CreateText();
		}else{
			return;
		}
		streamWriter.Close();
		streamWriter.Dispose();
	}

	/// <summary>
	/// Clearing startDownBool allows the next queued job to start on a later poll.
	/// </summary>
	public override void killThread(){
		startDownBool = false;
		DownloadThreadPool.removeDownThread(this);
		try {
			if (downClient != null) {
				downClient.Dispose();
			}
		} catch (Exception) {
		}
		base.killThread();
	}

	private void DeleteFile (string path) {
		if (string.IsNullOrEmpty(path)) {
			return;
		}
		try{
			FileInfo file = new FileInfo (path);
			if(file.Exists){
				System.IO.File.Delete(path);
			}
		}catch(Exception){}
	}
}
