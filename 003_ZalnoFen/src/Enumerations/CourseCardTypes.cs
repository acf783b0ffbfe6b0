/*
 * Course card states. IN_COMPLETE and IN_PROGRESS are both 0, and NOT_ATTEMPTED and YET_TO_START
 * are both 1, so each pair is the same value. NA is -1.
 */
namespace ZalnoFen.Enumerations
{
    public enum CourseCardTypes
    {
        /// <summary>
        /// Because these values match, ToString on 0 may give either name, and one switch cannot
        /// list both names as separate cases.
        /// </summary>
        IN_COMPLETE         = 0,
        IN_PROGRESS         = 0,
        NOT_ATTEMPTED       = 1,
        YET_TO_START        = 1,
        UPCOMING            = 2,
        COMPLETED           = 3,
        OVERDUE             = 4,
        ASSIGNED_TO_ME      = 5,
        PASSED              = 6,
        FAILED              = 7,
        BROWSED             = 8,
        GOAL                = 9,
        COMPLIANCE          = 10,
        NA                  = -1

    }
}
