/*
 * Relays download-progress broadcasts to an IProgressHandler as a product id and progress code.
 * OnReceive calls the handler directly, so only an instance built with a handler can process
 * broadcasts.
 */
using Android.App;
using Android.Content;
using Android.OS;
using lorvora.Droid.Interface;
using ZalnoFen.Helper;
using System;

namespace lorvora.Droid.Receivers
{
    [BroadcastReceiver(Exported = false)]
    [IntentFilter(new string[] { "com.dorvanor.ipchealth.download_progress_broadcast" })]

    public class DownloadProgressListener : BroadcastReceiver
    {
        IProgressHandler _progressHandler;

        public DownloadProgressListener()
        {

        }

        public DownloadProgressListener(IProgressHandler progressHandler)
        {
            this._progressHandler = progressHandler;
        }

        public override void OnReceive(Context context, Intent intent)
        {
            if (intent.Action != null)
            {
                // Missing extras fall back to -1, so the handler must accept -1 for both the
                // product id and the progress.
                int productId = intent.GetIntExtra(FragmentArgumentKeys.PRODUCT_ID, -1);
                int progress = intent.GetIntExtra("Progress", -1);
                _progressHandler.UpdateProductProgress(productId, progress);
            }
        }
    }
}
