/*
 * Sync outcomes. The default value 0 is CANCELLED, not IN_PROGRESS or SUCCESS.
 */
namespace ZalnoFen.Enumerations
{
    public enum SyncStatus
    {
		CANCELLED = 0, IN_PROGRESS = 1, FAILED = 2, SUCCESS = 3
    }
}
