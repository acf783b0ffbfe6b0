// Stand-in for Xam.Plugin.Connectivity (Plugin.Connectivity.CrossConnectivity): the shared connectivity object.
namespace Plugin.Connectivity
{
    public static class CrossConnectivity
    {
        static readonly ConnectivityImplementation current = new ConnectivityImplementation();

        public static ConnectivityImplementation Current => current;
    }
}
