/*
 * A single method that cancels a sync.
 */
namespace ZalnoFen
{
    public interface ISyncHandler
    {
        void CancelSync();
    }
}
