/*
 * Dashboard event codes, with ERROR at -1 and the others running from 1 to 4.
 */
namespace ZalnoFen.Commands
{
    public enum DashboardEventType
    {
        ERROR = -1, OVERVIEW = 1, COURSE_STATS = 2, USER_STATS = 3, PRODUCT_STATS = 4
    }
}
