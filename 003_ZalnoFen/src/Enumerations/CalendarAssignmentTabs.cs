/*
 * Two calendar tab indexes: STARTING is 0 and COMPLETING is 1.
 */
namespace ZalnoFen.Enumerations
{
    public enum CalendarAssignmentTabs
    {
        STARTING = 0, COMPLETING = 1
    }
}
