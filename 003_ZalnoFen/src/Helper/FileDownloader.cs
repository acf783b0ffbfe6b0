/*
 * Downloads a product's zip, extracts it on a worker thread and then asks ExamHandler to load the
 * extracted manifest. Integer progress is reported per product through progressListener, and one
 * instance tracks one download at a time in its fields. Besides percentages, the listener gets 90
 * when the folder already exists. It gets -1 for an empty URL, a failed download or a failed
 * unzip, -4 after cancellation, and 100 or -2 from the exam check.
 */
using System;
using System.ComponentModel;
using System.IO;
using System.Net;
using System.Threading;

namespace ZalnoFen.Helper
{
	public class FileDownloader : IExamdownloader
	{
		public delegate void UnzipCompletionCallback(bool result, int productId = -1);

		private string _zipFilePath;
		private string _destinationPath;

		private int _productId;
		public Action<int, int> progressListener;
		private WebClient _client;
		private int _previousPercentage;
		private bool _downloadCancelled;

		public void Download(string cloudPath, string localPath, int id)
		{
			_productId = id;
			_downloadCancelled = false;
			// Paths are joined by plain concatenation, so localPath must end with a separator:
			// localPath /data/ with id 7 gives /data/7.zip and /data/7.
			_zipFilePath = localPath + id + ".zip";
			_destinationPath = localPath + id;
			// An existing folder counts as already extracted, so the download is skipped entirely.
			if (Directory.Exists(_destinationPath))
			{
				progressListener?.Invoke(_productId, 90);
				FetchExamDetails(_productId);
				return;
			}

			if (!Directory.Exists(localPath))
			{
				Directory.CreateDirectory(localPath);
			}

			_client = new WebClient();
			if (cloudPath != "")
			{
				Uri url = new Uri(cloudPath);
				_client.DownloadFileCompleted += DownloadFileCallback;
				_client.DownloadProgressChanged += DownloadProgressCallback;
				_client.DownloadFileAsync(url, _zipFilePath);
			}
			else progressListener?.Invoke(_productId, -1);
		}

		private double _totalBytes = -1;

		private void DownloadProgressCallback(object sender, DownloadProgressChangedEventArgs e)
		{
			// A value of -1 means Content-Length is still unknown. The first event only reads that
			// header, and if the header never appears, no percentage is ever reported.
			if (Math.Abs(_totalBytes - -1) < 0.0001)
			{
				WebHeaderCollection headers = (sender as WebClient).ResponseHeaders;
				for (var i = 0; i < headers.Count; i++)
				{
					if (headers.GetKey(i).Equals("Content-Length"))
					{
						_totalBytes = double.Parse(headers.Get(i));
						break;
					}
				}
			}
			else
			{
				// For 512000 of 1024000 bytes this gives 50. A value of 100 is held back, so the
				// final 100 comes only after the exam check succeeds.
				int percentage = (int) ((double.Parse(e.BytesReceived.ToString()) / _totalBytes) * 100);
				if (percentage != 100 && percentage != _previousPercentage)
				{
					_previousPercentage = percentage;
					progressListener?.Invoke(_productId, percentage);
				}
			}
		}

		public void CancelDownload()
		{
			_downloadCancelled = true;
			if (_client != null) _client.CancelAsync();
		}

		private void DownloadFileCallback(Object sender, AsyncCompletedEventArgs e)
		{
			// Both resets let the next Download on this instance read the headers and report
			// percentages afresh.
			_totalBytes = -1;
			_previousPercentage = 0;
			if (!e.Cancelled && e.Error == null)
			{
				UnzipHandler handler = new UnzipHandler(_destinationPath, _zipFilePath, UnzippedCourse, _productId);
				// Extraction runs on its own thread, so UnzippedCourse and the listener calls that
				// follow happen off the thread that started the download.
				Thread thread = new Thread(handler.UnzipContent);
				thread.Start();
			}
			else
			{
				if (File.Exists(_zipFilePath)) File.Delete(_zipFilePath);
				progressListener?.Invoke(_productId, _downloadCancelled ? -4 : -1);
			}
		}

		public void UnzippedCourse(bool status, int productId = -1)
		{
			if (status) FetchExamDetails(productId);
			else progressListener?.Invoke(_productId, -1);
		}

		public void SetProgressListner(bool status, int productId)
		{
			if (status)
			{
				progressListener?.Invoke(_productId, 100);
			}
			else
			{
				progressListener?.Invoke(_productId, -2);
			}
		}

		public void CheckExamDownloaded(bool issucces, int productId = -1)
		{
			SetProgressListner(issucces, productId);
		}

		public void NetworkConnectionError(int productId = -1)
		{
			progressListener?.Invoke( productId, -2);
		}

		public void FetchExamDetails(int productId)
		{
			ExamHandler examHandler = new ExamHandler();
			examHandler .SetExamHandler(productId, _destinationPath + @"/manifest.json",true,this);
		}
	}
}
