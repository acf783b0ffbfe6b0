/*
 * Assignment sources numbered 0 to 4, so the default value is USER_ASSIGNMENT.
 */
namespace ZalnoFen.Enumerations
{
    public enum AssignmentType
    {
        USER_ASSIGNMENT = 0, INSTITUTION_SUBSCRIPTION = 1, USER_SUBSCRIPTION = 2,
        SURVEY_ASSIGNMENT = 3, ENROLLMENT_ASSIGNMENT = 4
    }
}
