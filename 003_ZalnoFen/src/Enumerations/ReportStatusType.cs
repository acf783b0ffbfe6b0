/*
 * Report counters: TOTAL_ASSIGNMENTS 0, COMPLETED 1 and INCOMPLETE 2.
 */
namespace ZalnoFen.Enumerations
{
    public enum ReportStatusType
    {
        TOTAL_ASSIGNMENTS = 0, COMPLETED = 1, INCOMPLETE = 2
    }
}
