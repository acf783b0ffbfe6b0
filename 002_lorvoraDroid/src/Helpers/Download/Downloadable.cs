using System;
using System.Threading;
using Android.Content;
using Java.Lang;
using Newtonsoft.Json;
using ZalnoFen.Cloud;
using ZalnoFen.Cloud.Model;
using ZalnoFen.Enumerations;
using ZalnoFen.Helper;
using ZalnoFen.Model;
using ZalnoFen.offline;

namespace lorvora.Droid.Helpers.Download
{
    /// <summary>
    /// One product download, run on the download service's thread pool: asks the backend for the
    /// product's offline address, downloads and unpacks it into app storage (FileDownloader) and
    /// tells the callbacks how far it got and how it ended. An interrupt (a pause or cancel of the
    /// task) stops it.
    /// </summary>
    public class Downloadable : Java.Lang.Object, IRunnable
    {
        private int _productId;
        private IDownloadCallbacks _callbacks;
        private Context _context;

        public Downloadable(int productId, IDownloadCallbacks callbacks, Context context)
        {
            _productId = productId;
            _callbacks = callbacks;
            _context = context;
        }

        public void Run()
        {
            var finished = new ManualResetEventSlim(false);
            int result = (int)DownloadCode.ERROR;
            var downloader = new FileDownloader();
            long totalSize = 0;
            // FileDownloader ends with 100 on success, or a negative code: -1 failed, -2 the
            // exams could not be read, -4 cancelled (the DownloadCode values of the same meaning).
            downloader.progressListener = (productId, value) =>
            {
                if (value == (int)DownloadCode.COMPLETED || value < 0)
                {
                    result = value;
                    finished.Set();
                }
                else if (value > 0)
                {
                    // A share of the product's size, kept on its queue row, where the screens read the progress.
                    DBService.GetDB().UpdateDownloadItemDownloadedSize(value * totalSize / 100, _productId);
                    _callbacks.DownloadInProgress(_productId);
                }
            };
            try
            {
                Response response = CloudService.GetCloud().GetDownLoadURL(_productId.ToString(), true).Result;
                string path = null;
                if (!string.Equals(response.status, "error", StringComparison.OrdinalIgnoreCase) &&
                    !string.Equals(response.status, "internalError", StringComparison.OrdinalIgnoreCase))
                {
                    path = JsonConvert.DeserializeObject<DownloadPath>(response.data)?.contentUrl?.Offline;
                }
                if (string.IsNullOrWhiteSpace(path))
                {
                    _callbacks.DownloadCancelled(_productId, DownloadCode.URL_ERROR);
                    return;
                }
                // Knowing its size makes the item resume on its own again after a pause.
                totalSize = DBService.GetDB().GetProduct(_productId).DownloadSize;
                DBService.GetDB().UpdateDownloadItemTotalSize((int)totalSize, _productId);
                _callbacks.DownloadInProgress(_productId);
                downloader.Download(path, Utils.StoragePath(_context), _productId);
                finished.Wait();
            }
            catch (ThreadInterruptedException)
            {
                downloader.CancelDownload();
                _callbacks.DownloadPaused(_productId);
                return;
            }
            catch (System.Exception)
            {
                // The backend could not be reached or answered in another form: a failed try.
                _callbacks.DownloadCancelled(_productId, DownloadCode.ERROR);
                return;
            }
            if (result == (int)DownloadCode.COMPLETED)
            {
                _callbacks.DownloadCompleted(_productId);
            }
            else
            {
                _callbacks.DownloadCancelled(_productId, (DownloadCode)result);
            }
        }
    }
}
