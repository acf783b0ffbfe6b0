/*
 * Reacts to connectivity broadcasts. When no network is connected, it tells a running
 * IPCDownloadService about a connection exception. When a network is connected, it restarts paused
 * downloads and calls ZalnoFen.CommonUtils.MakeFailedPatchCalls. In both cases it then raises
 * ConnectionStatusChanged, so subscribers hear of every change, whichever way it went.
 */
using Android.App;
using Android.Content;
using Android.Net;
using Android.OS;
using lorvora.Droid.Helpers.Download;
using Java.Lang;
using ZalnoFen.Enumerations;
using System;

namespace lorvora.Droid.Receivers
{
    [BroadcastReceiver]
    [IntentFilter(new string[] { ConnectivityManager.ConnectivityAction })]
    public class ConnectivityChangeReceiver : BroadcastReceiver
    {
        public ConnectivityChangeReceiver()
        {

        }

        // Raised after every received broadcast with EventArgs.Empty; subscribers must query the
        // connection state themselves.
        public event EventHandler ConnectionStatusChanged;

        public override void OnReceive(Context context, Intent intent)
        {
            ConnectivityManager connectivityManager = (ConnectivityManager)context.GetSystemService(Context.ConnectivityService);
            NetworkInfo activeNetworkInfo = connectivityManager.ActiveNetworkInfo;

            if (activeNetworkInfo == null || !activeNetworkInfo.IsConnected)
            {
                // There are no active networks.
                try
                {
                    // The service is only started when an instance already exists, so losing the
                    // network never creates a new download service.
                    if (IPCDownloadService.InstanceCreated())
                    {
                        Intent downloadService = new Intent(context, typeof(IPCDownloadService));
                        downloadService.PutExtra("Action", (int)DownloadCode.ConnectionException);
                        // From Android O onward a service started from the background must be
                        // started as a foreground service, so the call depends on the SDK level.
                        if (Build.VERSION.SdkInt >= BuildVersionCodes.O)
                        {
                            context.StartForegroundService(downloadService);
                        }
                        else
                        {
                            context.StartService(downloadService);
                        }
                    }
                }
                catch (IllegalStateException) { }
                catch (System.Exception) { }
            }
            else if (activeNetworkInfo != null && activeNetworkInfo.IsConnected)
            {
                if(IPCDownloadService.DownloadsPaused())
                {
                    Utils.RestartDownloads(context);
                }
                ZalnoFen.CommonUtils.MakeFailedPatchCalls();
            }

            if (ConnectionStatusChanged != null)
            {
                ConnectionStatusChanged(this, EventArgs.Empty);
            }
        }
    }
}
