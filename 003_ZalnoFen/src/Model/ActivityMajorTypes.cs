/*
 * Activity groups, from DEPENDENT_ASSIGNMENT at 0 to feedback at 2.
 */
namespace ZalnoFen.Model
{
    public enum ActivityMajorTypes
    {
        DEPENDENT_ASSIGNMENT = 0, USER_ASSIGNMENT = 1, feedback = 2
    }
}
