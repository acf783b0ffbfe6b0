using ZalnoFen.Enumerations;

namespace lorvora.Droid.Interface
{
    /// <summary>
    /// Told by SyncStatusReceiver of each sync broadcast: its action, status and item count.
    /// </summary>
    public interface ISyncBroadcastReceived
    {
        void OnBroadcastReceived(string eventName, APIResponseStatus status, int count);
    }
}
