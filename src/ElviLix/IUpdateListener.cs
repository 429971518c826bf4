namespace ElviLix
{
	/// <summary>
	/// Receives the results of UpdateManager's resumable patch download.
	/// </summary>
	public interface IUpdateListener
	{
		void OnUpdateStop();

		void OnDownloadError(int errorCode);

		void OnUpdatePatchBreakPointDownload(string fileName);

		void OnDownloadProgress(string fileName, long downloadedBytes, long totalBytes, long speed);

		void OnPatchCrcInvalid(string fileName);

		void OnDownloadFinish(string fileName);
	}
}
