/*
 * Gives lesson statuses the ranks 1 to 6, from PASSED lowest to NOT_ATTEMPTED highest, with no
 * rank shared.
 */
namespace ZalnoFen.Enumerations
{
    public enum LessonStatusPriorityMap
    {
        PASSED         = 1,
        COMPLETED      = 2,
        BROWSED        = 3,
        FAILED         = 4,
        IN_COMPLETE    = 5,
        NOT_ATTEMPTED  = 6
        
    }
}
