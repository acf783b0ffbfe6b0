namespace lorvora.Droid.BandwidthConnectivity
{
    /// <summary>
    /// The kind of network the device is on.
    /// </summary>
    public enum NetworkState
    {
        Unknown,
        Wifi,
        Cellular,
        Disconnected
    }
}
