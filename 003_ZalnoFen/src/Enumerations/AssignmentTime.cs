/*
 * Assignment timing, with NONE at 3, so the default value 0 is PRESENT.
 */
namespace ZalnoFen.Enumerations
{
    public enum AssignmentTime
    {
        PRESENT = 0, FUTURE = 1, PAST = 2, NONE = 3
    }
}
