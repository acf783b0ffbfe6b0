/*
 * Activity kinds numbered 0 to 8. PostTest is 2 here, unlike in ActivitySequencingAssignmentTypes.
 */
namespace ZalnoFen.Model
{
    public enum ActivityType
    {
        PreTest = 0, Course = 1, PostTest = 2, CourseFeedback = 3, InstructorFeedback = 4, Other = 5, Prerequisite = 6, FeedbackD = 7, SURVEY = 8
    }
}
