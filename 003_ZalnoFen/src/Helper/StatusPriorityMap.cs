/*
 * Gives statuses the ranks 1 to 6. OVERDUE, INCOMPLETE and IN_COMPLETE all have rank 5, so they
 * compare as equal.
 */
namespace ZalnoFen.Helper
{
    public enum StatusPriorityMap
    {
        PASSED         = 1,
        COMPLETED      = 2,
        BROWSED        = 3,
        FAILED         = 4,
		OVERDUE        = 5,
		INCOMPLETE     = 5,
		IN_COMPLETE    = 5,
        NOT_ATTEMPTED  = 6,
    }
}
