/*
 * Assignment kinds from PreTest 0 to PostTest 4. ActivityType numbers the same names differently.
 */
namespace ZalnoFen.Enumerations
{
    public enum ActivitySequencingAssignmentTypes
    {
        PreTest = 0,
        Course = 1,
        CourseFeedback = 2,
        InstructorFeedback = 3,
        PostTest = 4
    }
}
