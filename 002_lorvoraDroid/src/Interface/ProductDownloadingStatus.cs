using ZalnoFen.Enumerations;

namespace lorvora.Droid.Interface
{
    /// <summary>
    /// Values of the download progress channel that are not a percentage (the download service
    /// sends DownloadCode values), and AVAILABLE, the DownloadStatus of a product not on the device.
    /// </summary>
    public enum ProductDownloadingStatus
    {
        AVAILABLE = Status.DOWNLOAD,
        PAUSED = DownloadCode.PAUSED,
        PARTIAL_CONTENT = -3,
        UPDATE_AVAILABLE = -9,
        DEVICE_NOT_ELIGIBLE = DownloadCode.EXAM_ERROR,
        SPACE_NOT_AVAILABLE = DownloadCode.UNZIP_ERROR,
        BAD_NETWORK_ERROR = DownloadCode.URL_ERROR,
        PARTIAL_CONTENT_ERROR = DownloadCode.ERROR
    }
}
