using ZalnoFen.Enumerations;

namespace lorvora.Droid.Helpers.Download
{
    /// <summary>
    /// Told by a running Downloadable how its product download ends or progresses.
    /// </summary>
    public interface IDownloadCallbacks
    {
        void DownloadCompleted(int productId);
        void DownloadCancelled(int productId, DownloadCode code);
        void AllDownloadCancelled(DownloadCode code);
        void DownloadPaused(int productId);
        void DownloadInProgress(int productId);
    }
}
