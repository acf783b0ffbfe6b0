using ZalnoFen.Enumerations;

namespace lorvora.Droid.Helpers.Download
{
    /// <summary>
    /// Requests that the app itself sends to the download service: pause every download when the
    /// connection is lost (ConnectivityChangeReceiver).
    /// </summary>
    public enum ServiceIssuedAction
    {
        PAUSEALLDOWNLOAD = DownloadCode.ConnectionException
    }
}
