/*
 * Tracks device connectivity and connection speed, and shows banners about them at the top of the
 * current activity. GetNetworkStatus returns one shared instance, PassContext gives it an
 * activity, and AddNetworkEventListner hooks it to a connectivity receiver. Each receiver event
 * re-reads the active network, shows an offline or back-online banner, and raises
 * NetworkStatusChanged only when the network type has changed. StartBandwidth separately registers
 * a ConnectionChangedListener and runs repeated image downloads while the bandwidth sampler
 * measures them. The first quality report, or a failed fifth download, can show a slow-network
 * banner, and touching any banner dismisses it.
 */
using Com.Facebook.Network.Connectionclass;
using Android.App;
using Android.Net;
using Android.OS;
using Java.IO;
using Java.Net;
using AndroidNative = Android;
using Android.Views;
using Android.Widget;
using Google.Android.Material.Snackbar;
using Android.Content;
using lorvora.Droid.Helpers;
using ZalnoFen;
using System;
using System.Collections.Generic;
using lorvora.Droid.Controllers;

namespace lorvora.Droid.BandwidthConnectivity
{
    public class NetworkStatusMonitor : Java.Lang.Object, AndroidNative.Views.View.IOnTouchListener
    {
        private NetworkState _state;
        private Activity _context;
        /// <summary>
        /// The shared instance returned by GetNetworkStatus. The nested DownloadImage task reads
        /// the sampler, the retry count and the banner through it, so StartBandwidth must run on
        /// this same object.
        /// </summary>
        private static NetworkStatusMonitor instance;
        /// <summary>
        /// True after the last check found no network. It decides whether a connected check shows
        /// the back-online banner, and which text and colour SnackBarView uses. It is written on
        /// the UI thread inside the posted banner code.
        /// </summary>
        private bool _isOffline;
        /// <summary>
        /// Static latest quality from the connection-class manager. It stays Unknown until a report
        /// arrives, and while it is Unknown DownloadImage keeps retrying.
        /// </summary>
        public static ConnectionQuality mConnectionClass;
        public ConnectionClassManager mConnectionClassManager;
        public DeviceBandwidthSampler mDeviceBandwidthSampler;
        public ConnectionChangedListener mListener;
        public int mTries = 0;
        Google.Android.Material.Snackbar.Snackbar _snackbar;
        /// <summary>
        /// Slow-network banner. Null means none is showing, and the failed-download check needs
        /// that before it shows another.
        /// </summary>
        public Google.Android.Material.Snackbar.Snackbar _bandwidthsnackbar;
        bool _detailsView;
        bool _isSlashscreen;

        public NetworkStatusMonitor() { }

        public static NetworkStatusMonitor GetNetworkStatus()
        {
            if (instance == null)
            {
                instance = new NetworkStatusMonitor();
            }
            return instance;
        }
        /// <summary>
        /// Every banner path checks _context for null, so no banner appears until this is called.
        /// detailsView pushes banners 95 pixels down from the top. isSlashscreen suppresses the
        /// connectivity banners but not the slow-network one.
        /// </summary>
        internal void PassContext(Activity applicationContext, bool detailsView = false, bool isSlashscreen = false)
        {
            _context = applicationContext;
            _detailsView = detailsView;
            _isSlashscreen = isSlashscreen;
        }

        public event EventHandler NetworkStatusChanged;

        private NetworkState State
        {
            get
            {
                UpdateNetworkStatus();
                return _state;
            }
        }

        private void UpdateNetworkStatus()
        {
            try
            {
            // Reset first so that an exception anywhere below leaves the state as Unknown, not the
            // previous value.
            _state = NetworkState.Unknown;
            ConnectivityManager cm = (ConnectivityManager)AndroidNative.App.Application.Context.GetSystemService(Context.ConnectivityService);
            NetworkInfo activeNetwork = cm.ActiveNetworkInfo;

            if (activeNetwork != null && activeNetwork.IsConnected)
            {
                // On API 23 and later the active network's capabilities decide. Any transport
                // other than Wi-Fi counts as Cellular. Older versions use the network type the
                // same way.
                if (Build.VERSION.SdkInt >= BuildVersionCodes.M)
                {
                    NetworkCapabilities networkCapabilities = cm.GetNetworkCapabilities(cm.ActiveNetwork);
                    _state = networkCapabilities.HasTransport(TransportType.Wifi) ? NetworkState.Wifi : NetworkState.Cellular;
                }
                else
                {                 
                    _state = activeNetwork.Type == ConnectivityType.Wifi ? NetworkState.Wifi : NetworkState.Cellular;
                }

                    // A "back online" snackbar is shown only when the last check found the device
                    // offline.
                    if (_context != null && !_isSlashscreen && _isOffline)
                    {                       
                    _context.RunOnUiThread(() =>
                    {
                        _snackbar = Google.Android.Material.Snackbar.Snackbar.Make(_context.FindViewById(AndroidNative.Resource.Id.content), "", Google.Android.Material.Snackbar.Snackbar.LengthIndefinite);
                                                         // Cleared before SnackBarView runs, because
                                                         // SnackBarView reads _isOffline to choose the
                                                         // back-online text and green background.
                                                         _isOffline = false;
                         SnackBarView(_snackbar);
                    });
                    }
            }
            else
            {
                _state =  NetworkState.Disconnected;
                    if (_context != null && !_isSlashscreen)
                    {
                    _context.RunOnUiThread(() =>
                    {
                        _snackbar = Google.Android.Material.Snackbar.Snackbar.Make(_context.FindViewById(AndroidNative.Resource.Id.content), "", Google.Android.Material.Snackbar.Snackbar.LengthIndefinite);
                        // Set before SnackBarView so the banner gets the no-internet text and red
                        // background. The next connected check then sees it and shows back-online.
                        _isOffline = true;
                        SnackBarView(_snackbar);
                    });
                    }
                }
            }
            catch (Exception e)
            { AnalyticsManager.GetInstance().LogEvent("UpdateNetworkStatus", 0, e.Message, e.Source);
                AnalyticsManager.GetInstance().LogEvent("UpdateNetworkStatus2", 0, e.Message, e.Source+"\n Stack trace  : "+e.StackTrace);
            }
        }

        /// <summary>
        /// Turns an empty indefinite Snackbar into a full-width banner at the top: full width, top
        /// gravity and, in details view, a top margin. The custom message view is then inserted at
        /// index 0, ahead of the stock content. Must run on the UI thread with _context set, so
        /// callers post it through RunOnUiThread.
        /// </summary>
        void SnackBarView(Google.Android.Material.Snackbar.Snackbar snackbar)
        {
            var layout = (Google.Android.Material.Snackbar.Snackbar.SnackbarLayout)(snackbar.View);
            LinearLayout.LayoutParams layoutParams = new LinearLayout.LayoutParams(
            ViewGroup.LayoutParams.MatchParent,
            ViewGroup.LayoutParams.WrapContent);
            if (_detailsView)
            {
                layoutParams.SetMargins(0, 95, 0, 0);
            }
            else
            {
                layoutParams.SetMargins(0, 0, 0, 0);
            }
            layoutParams.Gravity = GravityFlags.Top;
            layout.LayoutParameters = layoutParams;
            layout.ClearAnimation();
            View viewOffline = _context.LayoutInflater.Inflate(Resource.Layout.activity_network_status_monitor, null);
            // The monitor handles touches on the banner itself, so tapping it dismisses it through
            // OnTouch.
            viewOffline.SetOnTouchListener(this);
            viewOffline.ClearAnimation();
            TextView textView = (TextView)viewOffline.FindViewById(Resource.Id.tvMessage);
            if (_isOffline)
            {
                textView.Text = _context.Resources.GetString(Resource.String.no_internet);
                layout.SetBackgroundColor(Android.Graphics.Color.Red);

            }
            else
            {
                textView.Text = _context.Resources.GetString(Resource.String.back_online);
                layout.SetBackgroundColor(Android.Graphics.Color.ForestGreen);
            }

            layout.SetPadding(0, 0, 0, 0);

            layout.AddView(viewOffline, 0);

            snackbar.Show();
        }
        public void AddNetworkEventListner(Receivers.ConnectivityChangeReceiver connectivityListener)
        {
            connectivityListener.ConnectionStatusChanged += OnNetworkStatusChanged;
        }

        /// <summary>
        /// Restarts bandwidth measurement: it clears the retry count, the quality and the banner
        /// reference, unregisters any earlier listener, registers a new one and starts the first
        /// download.
        /// </summary>
        public void StartBandwidth()
        {
            mTries = 0;
            mConnectionClass = ConnectionQuality.Unknown;
            _bandwidthsnackbar = null;
            if (mConnectionClassManager != null && mListener != null)
            {
                mConnectionClassManager.Remove(mListener);
                mConnectionClassManager = null;
                mListener = null;
                mDeviceBandwidthSampler = null;
            }
            mConnectionClassManager = ConnectionClassManager.Instance;
            mDeviceBandwidthSampler = DeviceBandwidthSampler.Instance;
            mListener = new ConnectionChangedListener();
            mConnectionClassManager.Register(mListener);
            new DownloadImage().Execute();
        }

        public void GetConnectionChanged(ConnectionQuality v)
        {
            // The listener is removed on the first report, so later quality changes are ignored
            // until StartBandwidth registers a new one.
            mConnectionClassManager.Remove(mListener);
            // Only Poor or Unknown shows the slow-network banner; any other quality shows nothing.
            if (v == ConnectionQuality.Poor || v == ConnectionQuality.Unknown)
            {
                if (_context != null)
                {
                    _context.RunOnUiThread(() =>
                    {
                        // Built like SnackBarView, but with the two extra text lines visible and
                        // always red. It is kept in _bandwidthsnackbar so OnTouch can dismiss it.
                        _bandwidthsnackbar = Google.Android.Material.Snackbar.Snackbar.Make(_context.FindViewById(AndroidNative.Resource.Id.content), "", Google.Android.Material.Snackbar.Snackbar.LengthIndefinite);
                        var layout = (Google.Android.Material.Snackbar.Snackbar.SnackbarLayout)(_bandwidthsnackbar.View);
                        LinearLayout.LayoutParams layoutParams = new LinearLayout.LayoutParams(
                        ViewGroup.LayoutParams.MatchParent,
                        ViewGroup.LayoutParams.WrapContent);
                        if (_detailsView)
                        {
                            layoutParams.SetMargins(0, 95, 0, 0);
                        }
                        else
                        {
                            layoutParams.SetMargins(0, 0, 0, 0);
                        }
                        layoutParams.Gravity = GravityFlags.Top;
                        layout.LayoutParameters = layoutParams;
                        layout.ClearAnimation();
                        View viewOffline = _context.LayoutInflater.Inflate(Resource.Layout.activity_network_status_monitor, null);
                        viewOffline.SetOnTouchListener(this);
                        viewOffline.ClearAnimation();
                        TextView textView = (TextView)viewOffline.FindViewById(Resource.Id.tvMessage);
                        TextView tvSubMessage = (TextView)viewOffline.FindViewById(Resource.Id.tvSubMessage);
                        TextView textView1 = (TextView)viewOffline.FindViewById(Resource.Id.tvMessage1);
                        textView1.Visibility = ViewStates.Visible;
                        tvSubMessage.Visibility = ViewStates.Visible;
                        textView.Text = "You seems to be having a slow network connection.";
                        tvSubMessage.Text = "Page navigation/download can be slower.";
                        textView1.Text = "We suggest you to connect to a better network.";
                        layout.SetBackgroundColor(Android.Graphics.Color.Red);
                        layout.SetPadding(0, 0, 0, 0);

                        layout.AddView(viewOffline, 0);

                        _bandwidthsnackbar.Show();
                    });
                }
            }
        }

        /// <summary>
        /// Subscribers hear only about real changes, such as Wi-Fi to cellular or to disconnected,
        /// but the offline banner inside UpdateNetworkStatus shows on every disconnected call.
        /// </summary>
        private void OnNetworkStatusChanged(object sender, EventArgs e)
        {
            NetworkState old = _state;
            UpdateNetworkStatus();


            if (old != _state)
            {
                if (NetworkStatusChanged != null)
                    NetworkStatusChanged(this, EventArgs.Empty);
            }
        }

        /// <summary>
        /// Any touch on a banner dismisses both banners and consumes the event by returning true.
        /// Only the bandwidth reference is cleared, which lets a later failed download show a new
        /// slow-network banner.
        /// </summary>
        public bool OnTouch(View v, MotionEvent e)
        {
            if (_bandwidthsnackbar != null)
            {
                _bandwidthsnackbar.Dismiss();
                _bandwidthsnackbar = null;
            }
            if (_snackbar != null)
            {
                _snackbar.Dismiss();

            }
            return true;
        }
        /// <summary>
        /// Each pass downloads one image so the bandwidth sampler has traffic to measure. Sampling
        /// starts before the download and stops after it.
        /// </summary>
        class DownloadImage : AsyncTask<Java.Lang.Void, Java.Lang.Void, Java.Lang.Void>
        {
            protected override void OnPreExecute()
            {
                base.OnPreExecute();
                instance.mDeviceBandwidthSampler.StartSampling();
            }

            protected override void OnPostExecute(Java.Lang.Void result)
            {
                base.OnPostExecute(result);
                instance.mDeviceBandwidthSampler.StopSampling();
                // While no quality has been reported, more passes follow. mTries goes from 0 to 6,
                // and each increment queues one more download, so at most seven downloads run per
                // StartBandwidth.
                if (mConnectionClass == ConnectionQuality.Unknown && instance.mTries <= 5)
                {
                    instance.mTries++;
                    new DownloadImage().Execute();
                }
                // If a retry was queued, its OnPreExecute has already restarted sampling during
                // Execute. Otherwise sampling restarts here, so the sampler is left running after
                // the last pass.
                if (!instance.mDeviceBandwidthSampler.IsSampling)
                {
                    instance.mDeviceBandwidthSampler.StartSampling();
                }

            }

            protected override Java.Lang.Void RunInBackground(params Java.Lang.Void[] @params)
            {
                string downloadURL = "https://bandwidth-check.example/AndroidBandwidthCheckLogo.jpg";
                // With no connection nothing is downloaded, but the pass still counts toward the
                // retries in OnPostExecute.
                if (Utils.Isconnected())
                {
                    try
                    {
                        URLConnection connection = new URL(downloadURL).OpenConnection();
                        connection.UseCaches = false;
                        connection.Connect();
                        var inputStream = connection.InputStream;
                        try
                        {
                            // The bytes are read and thrown away; only the traffic matters to the
                            // sampler.
                            var buffer = new byte[1024];
                            while (inputStream.Read(buffer, 0, 1024) > 0) ;
                        }
                        finally
                        {
                            inputStream.Close();
                        }
                    }
                    catch (IOException)
                    {
                        // A failed download shows the slow-network banner only in the fifth pass
                        // (mTries is 4), while no quality is known and no such banner is showing.
                        // This runs on the background thread, and GetConnectionChanged posts its
                        // UI work itself.
                        if (mConnectionClass == ConnectionQuality.Unknown && instance.mTries == 4 && instance._bandwidthsnackbar == null)
                        {
                            GetNetworkStatus().GetConnectionChanged(ConnectionQuality.Unknown);
                        }
                    }
                    return null;
                }
                else
                {
                    return null;
                }
            }
        }
    }

    /// <summary>
    /// Stores each reported quality in the static field, which also stops DownloadImage's retries,
    /// then passes it to the shared monitor.
    /// </summary>
    public class ConnectionChangedListener : Java.Lang.Object, ConnectionClassManager.IConnectionClassStateChangeListener
    {
        public void OnBandwidthStateChange(ConnectionQuality bandwidthState)
        {
            NetworkStatusMonitor.mConnectionClass = bandwidthState;
            NetworkStatusMonitor.GetNetworkStatus().GetConnectionChanged(bandwidthState);

        }
    }
}
