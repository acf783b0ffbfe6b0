/*
 * Numbers the kind of event a command carries, from CLICK at 1 to BULKSUBMIT at 12, so the default
 * value 0 matches no member.
 */
namespace ZalnoFen.Commands
{
    public enum ActionType
    {


        CLICK = 1, ADDED = 2,
            NAVIGATION = 3,
            DOWNLOAD = 4,
            DETAILS = 5,
            SEARCH = 6,
            CMIDATA = 7,
            LMSCOMMIT = 8,
            REPORTSTATUS = 9,
            ASSIGNMENTSTATUS = 10,
            REPORTDETAILS = 11,
            BULKSUBMIT = 12,
    }
}
