/*
 * Downloads one patch file from RemoteUrl into a ".tmp" file beside LocalPath, then moves it into
 * place and checks its CRC32 against Crc. If the ".tmp" file already exists, the download resumes
 * from its current length using HTTP Range requests. Public calls go through SendMessage on the
 * single persistent GameObject to private handlers. Each handler first runs ForceStop to release
 * the previous request and file stream before starting the DownloadPatch coroutine.
 * PatchDownloadHandler passes each received chunk to a callback that appends it to the file and
 * reports progress. download_cor doubles as the flag the download loop polls to stop.
 */
using UnityEngine;
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using LitJson;
using UnityEngine.UI;
using UnityEngine.Networking;

namespace ElviLix {
    
    /// <summary>
    /// Streams the response body chunk by chunk instead of buffering it; the array passed to the
    /// constructor is the preallocated buffer that Unity fills for each chunk.
    /// </summary>
    class PatchDownloadHandler : DownloadHandlerScript
    {
        public Action<byte[], int> ReceiveDataAction;

        public PatchDownloadHandler(byte[] bytes) : base(bytes)
        {
        }

        protected override bool ReceiveData(byte[] data, int dataLength)
        {
            // ReceiveDataAction must be assigned before the request is sent; returning true tells
            // Unity to keep receiving.
            ReceiveDataAction(data, dataLength);

            return true;
        }
    }
    
    
    /// <summary>
    /// Results and errors reach the caller only through the m_UpdateListener callbacks, never
    /// through return values.
    /// </summary>
    class UpdateManager : MonoBehaviour {
        public IUpdateListener m_UpdateListener;
        public string Crc {
            get { return _crc; }
            set { _crc = value; }
        }



        public string RemoteUrl {
            get { return m_RemoteUrl; }
            set { m_RemoteUrl = value; }
        }

        public string LocalPath {
            get { return m_LocalPath; }
            set { m_LocalPath = value; }
        }

        public string FileName {
            get { return m_FileName; }
            set { m_FileName = value; }
        }

        string m_RemoteUrl;
        string m_LocalPath;
        string m_FileName;

        /// <summary>
        /// _crc is the expected checksum, and downfileCrc is the one CheckCrc computes; they are
        /// compared as strings.
        /// </summary>
        string _crc;
        string downfileCrc;
        /// <summary>
        /// The static host object is created once by Initialize, and every SendMessage call targets
        /// it, so Initialize must run first.
        /// </summary>
        static GameObject m_GameObject;
        /// <summary>
        /// Holds whichever request or file stream is currently open so that ForceStop can release
        /// it from any state; CheckCrc also borrows m_CurrentStream.
        /// </summary>
        UnityWebRequest m_CurrentDownload;
        FileStream m_CurrentStream;
        /// <summary>
        /// Non-null only while a download is meant to run; DownloadPatch checks it before each
        /// Range request and stops once it becomes null.
        /// </summary>
        Coroutine download_cor;
        public static UpdateManager instan;
        public static bool collectEnabled = false;  //统计功能开关




        public IUpdateListener UpdateListener {
            get { return m_UpdateListener;  }
            set { m_UpdateListener = value; }
        }

        /// <summary>
        /// Repeated calls are no-ops while the object exists, so there is at most one UpdateManager
        /// and instan always points to it.
        /// </summary>
        public static void Initialize() {
            if (m_GameObject == null) {
                m_GameObject = new GameObject("UpdateManager", typeof(UpdateManager));
                instan =m_GameObject.GetComponent<UpdateManager>();
                DontDestroyOnLoad(m_GameObject);
            }
        }

        public static void Deinitialize() {
            if (m_GameObject != null) {
                Destroy(m_GameObject);
            }
            m_GameObject = null;
        }



        internal static void Log(string text) {
            Debug.Log("[UpdateManager] " + text);
        }

        public void StartDownload() {
            SandyDebug.Log("download pkg",RemoteUrl,LocalPath);
            m_GameObject.SendMessage("OnStartDownload");
        }

        public void Reset() {
            m_GameObject.SendMessage("OnReset");
        }

        public static void StopUpdate() {
            m_GameObject.SendMessage("OnStopUpdate");
        }

        public void ForceStop() {
            if(download_cor!=null){
                StopCoroutine(download_cor);
            }
            download_cor=null;
            StopAllCoroutines();
            if (m_CurrentDownload != null) {
                try
                {
                    m_CurrentDownload.Dispose();
                }
                catch(Exception){

                }
                m_CurrentDownload = null;
            }

            if (m_CurrentStream != null) {
                m_CurrentStream.Close();
                m_CurrentStream = null;
            }
        }

        void OnDestroy() {
            ForceStop();
        }

        /// <summary>
        /// Only the finished file is deleted; the ".tmp" file keeps its bytes, so the next download
        /// resumes from them.
        /// </summary>
        void OnReset() {
            ForceStop();
            try
            {
                File.Delete(m_LocalPath);
            }
            catch (Exception)
            {

            }
            
        }

        void OnStartDownload() {
            SandyDebug.loadLog("OnStartDownload",RemoteUrl);
            ForceStop();
            download_cor = StartCoroutine(DoDownload());
        }
        /// <summary>
        /// Clearing download_cor is what halts the transfer: the running DownloadPatch loop sees
        /// null before its next request, closes the file and exits, leaving the ".tmp" file ready
        /// to resume.
        /// </summary>
        public void pause(){
			if(download_cor!=null){
				StopCoroutine(download_cor);
			}
			download_cor=null;
        }
        /// <summary>
        /// ForceStop then starts a fresh coroutine, which measures the ".tmp" length again and
        /// continues from there.
        /// </summary>
        public void resume(){
            if(download_cor!=null){
                StopCoroutine(download_cor);
            }
            ForceStop();
            download_cor = StartCoroutine(DoDownload());
        }
        public bool isDownloading(){
            return download_cor!=null;
        }
        void OnStopUpdate() {
            ForceStop();
            if (m_UpdateListener != null) {
                m_UpdateListener.OnUpdateStop();
            }
        }

        IEnumerator DoDownload() {
                yield return StartCoroutine(DownloadPatch());
        }

        IEnumerator DoDownloadLater() {
                yield return new WaitForSeconds(1.0f);
                resume();
        }

        IEnumerator DownloadPatch() {
            SandyDebug.loadLog("DownloadPatch",RemoteUrl);
            // This first request is used only for its Content-Length header. Blanking
            // Accept-Encoding keeps that length and the later Range offsets in terms of the raw
            // stored bytes.
            UnityWebRequest head = UnityWebRequest.Get (m_RemoteUrl);
            head.SetRequestHeader("Accept-Encoding",string.Empty);
            head.timeout = 30;
            yield return head.Send ();
            if (head.isError) {
                SandyDebug.LogWarning("ReceiveDataAction error2",head.error,RemoteUrl);
                ForceStop ();
                if (m_UpdateListener != null) {
                    m_UpdateListener.OnDownloadError (ErrorEnum.error_head_code);
                }
                yield break;
            }
            long contentLength = 0;
            long startBytes = 0;
            // Storing the request here lets ForceStop dispose it.
            m_CurrentDownload = head;
            string contentLengthHeader = head.GetResponseHeader("Content-Length");
            if(contentLengthHeader!=null){
                // If parsing fails, contentLength stays 0, so the loop is skipped and control goes
                // straight to the finish-and-CRC branch.
                long.TryParse(contentLengthHeader,out contentLength);
            }else{
                SandyDebug.Log("DownloadPatch error1");
                ForceStop ();
                if (m_UpdateListener != null) {
                    m_UpdateListener.OnDownloadError (ErrorEnum.error_head_code);
                } 
                yield break;
            }
            string tmp=m_LocalPath+".tmp";
            // The existing ".tmp" length becomes the resume offset; for example, 300000 bytes on
            // disk produce the header "bytes=300000-".
            if(File.Exists(tmp)){
                FileInfo info=new FileInfo(tmp);
                startBytes=info.Length;
                if(m_UpdateListener!=null)
                m_UpdateListener.OnUpdatePatchBreakPointDownload(m_FileName);

                SandyDebug.Log("Exists file",startBytes);
                 CollectionManager.OnPatchDownloadFromBreakPoint(m_FileName,startBytes);
             }else{
                 CreateFile(tmp);
                SandyDebug.Log("not Exists file",tmp);
             } 

             // Opening in Append mode puts new bytes after the existing ones, keeping the file
             // length equal to startBytes.
             m_CurrentStream = new FileStream(tmp, FileMode.Append, FileAccess.Write);
             BinaryWriter bw = new BinaryWriter(m_CurrentStream);

             // A ring of five speed samples, averaged to smooth the reported speed.
             long[] speeds = new long[5];
             long speedIndex = 0;

             long downloadedSize = 0;

             int preallocatedSize = 1024 * 1024;
             byte[] preallocatedBuffer = new byte[preallocatedSize];

             var sw = System.Diagnostics.Stopwatch.StartNew();


            // Each pass issues one Range request from the current offset. A failed request simply
            // leads to another pass after a one-second wait, so network errors retry with no
            // limit.
            while(startBytes < contentLength){
                if (download_cor == null) {
                    bw.Close();
                    m_CurrentStream.Close();
                    m_CurrentStream = null;
                    download_cor=null;
                    sw.Stop();
                    yield break;

                }

                var downloader = new PatchDownloadHandler(preallocatedBuffer);
                UnityWebRequest req = new UnityWebRequest(m_RemoteUrl, "GET", downloader, null);
			    req.SetRequestHeader("Range", "bytes=" + startBytes + "-");
                req.SetRequestHeader("Accept-Encoding",string.Empty);
			    m_CurrentDownload = req;

                // Exceptions thrown inside the chunk callback cannot surface through the
                // coroutine, so the first one is stored here and checked after Send returns.
                Exception writeError = null;
                try
                {

                    downloader.ReceiveDataAction = (data, dataLength) =>
                    {
                        // After a write failure, later chunks are dropped so that startBytes never
                        // counts bytes that did not reach the disk.
                        if (writeError != null) return;
                        try
                        {
                            bw.Write(data, 0, dataLength);
                        }
                        catch (Exception ex)
                        {
                            writeError = ex;
                            return;
                        }
                        startBytes += dataLength;
                        downloadedSize += dataLength;

                        var progress = (float)startBytes / contentLength;



                        // writing data is finished above, so update UI if needed
                        if (sw.ElapsedMilliseconds >= 200 || progress >= 1)
                        {
                            if (sw.ElapsedMilliseconds > 0)
                            {
                                speeds[speedIndex] = downloadedSize * 1000 / sw.ElapsedMilliseconds;
                            }

                            speedIndex = (speedIndex + 1) % 5;
                            downloadedSize = 0;
                            var speed = (speeds[0] + speeds[1] + speeds[2] + speeds[3] + speeds[4]) / 5;

                            sw.Reset();
                            sw.Start();

                            m_UpdateListener.OnDownloadProgress(m_FileName, startBytes, contentLength, speed);
                        }
                    };
               }
                catch(Exception e)
                {
                    bw.Close();
                    m_CurrentStream.Close();
                    m_CurrentStream = null;
                    download_cor=null;
                    sw.Stop();
                    downloader.Dispose();
                   downloader=null;
                    SandyDebug.Log("Disk full"+e.ToString());
                    if(e.ToString().IndexOf("Disk full")!=-1){
                        SandyDebug.Log("ReceiveDataAction error3");
                        ForceStop ();
                        if (m_UpdateListener != null) {
                            m_UpdateListener.OnDownloadError(ErrorEnum.error_fullDisk_code);
                        } 
                        yield break;
                    }
                    yield break;
                } 
                // Chunks are written through the callback while this yields; control resumes only
                // when the request ends.
                yield return req.Send();
                // Any write failure ends the download. The full-disk error goes to the listener
                // only if the exception text contains "Disk full"; otherwise the download stops
                // with no callback.
                if (writeError != null)
                {
                    try { bw.Close(); } catch (Exception) { }
                    m_CurrentStream = null;
                    download_cor=null;
                    sw.Stop();
                    downloader.Dispose();
                    SandyDebug.Log("Disk full"+writeError.ToString());
                    ForceStop ();
                    if (m_UpdateListener != null && writeError.ToString().IndexOf("Disk full")!=-1) {
                        m_UpdateListener.OnDownloadError(ErrorEnum.error_fullDisk_code);
                    }
                    yield break;
                }
                // The offset already reflects the bytes received, so the next pass requests only
                // the rest; a speed of 0 signals the stall to the listener.
                if (req.isError)
                {
                    Log(req.error+" "+req.responseCode);
                    m_UpdateListener.OnDownloadProgress(m_FileName, startBytes, contentLength, 0);
                    yield return new WaitForSeconds(1.0f);
                }
                downloader.Dispose(); 
                downloader=null;


            }

            bw.Close();
            m_CurrentStream.Close();
            m_CurrentStream = null;
            download_cor = null;
            sw.Stop();

            if (startBytes >= contentLength) {

                try {
                                // Errors here are swallowed. If the move fails, CheckCrc finds no
                                // file and leaves downfileCrc as it was, so the comparison below
                                // decides the outcome.
                                SandyIO.DeleteFile (m_LocalPath);
                                File.Move (tmp, m_LocalPath);
                } catch (Exception) {

                }
                yield return StartCoroutine (CheckCrc (m_LocalPath));
                SandyIO.DeleteFile (tmp);

                // On a mismatch, both the final file and the ".tmp" file are gone, so a retry
                // downloads from byte zero.
                if (downfileCrc != Crc) {
                        SandyLuaIO.gameFullBehaviourReport(GameCustomBehaviourEventContants.behEvt_enterGame,"UpdateManager.crc1",string.Empty,string.Empty);
                        SandyDebug.Log ("crc error", downfileCrc, Crc, m_LocalPath);
                         ForceStop ();
                         SandyIO.DeleteFile (m_LocalPath);
                         if (m_UpdateListener != null) {
                                        m_UpdateListener.OnPatchCrcInvalid (FileName);
                         }
                         yield break;
                }
                else 
                {
                        if (m_UpdateListener != null) {
                                SandyLuaIO.gameFullBehaviourReport(GameCustomBehaviourEventContants.behEvt_enterGame,"UpdateManager.m_UpdateListener",string.Empty,string.Empty);
                            m_UpdateListener.OnDownloadFinish (m_FileName);
                        }
                }

            }


        }

        /// <summary>
        /// Hashes the file in 2 MiB blocks, yielding a frame after each block so that large patches
        /// do not stall the game; the result is left in downfileCrc rather than returned.
        /// </summary>
        IEnumerator CheckCrc(string patch)
        {
            if (File.Exists(patch) == false) {
                yield break;
            }

            var size = 1024 * 1024 * 2;
            var bytes = new Byte[size];
            // Using the shared field lets ForceStop close this stream if the check is interrupted.
            m_CurrentStream = new FileStream(patch, FileMode.Open, FileAccess.Read);
            var crc32 = new CRC32();
            int bytesRead=0;
                while ((bytesRead = m_CurrentStream.Read(bytes, 0, size)) > 0) {
                    crc32.Update(bytes, bytesRead);
                    yield return null;
                }

                m_CurrentStream.Close();
                m_CurrentStream = null;
                                    downfileCrc = crc32.Final();
        }
                /// <summary>
        /// 创建文件
        /// </summary>
        void CreateFile(string path)
        {
            if (string.IsNullOrEmpty(path))
                return;
            // Creates an empty file, and its parent directory if needed, so that DownloadPatch can
            // open it for appending; an existing file is left untouched.
            FileInfo info = new FileInfo(path);
            StreamWriter sw;
            if (!info.Exists == true)
            {
                //如果此目录不存在则创建  
                if (!info.Directory.Exists == true)
                    Directory.CreateDirectory(info.Directory.FullName);
                sw = info.CreateText();
            }
            else
                return;
            sw.Close();
            sw.Dispose();
        }
    }
}
