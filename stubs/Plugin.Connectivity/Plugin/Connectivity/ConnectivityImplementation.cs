// Stand-in for Xam.Plugin.Connectivity (Plugin.Connectivity.ConnectivityImplementation): asks Android's
// ConnectivityManager whether the active network is connected.
using Android.App;
using Android.Content;
using Android.Net;

namespace Plugin.Connectivity
{
    public class ConnectivityImplementation
    {
        public bool IsConnected
        {
            get
            {
                var manager = (ConnectivityManager)Application.Context.GetSystemService(Context.ConnectivityService);
                return manager?.ActiveNetworkInfo?.IsConnected == true;
            }
        }
    }
}
