/*
 * Feedback targets with lower-case names: course 0, trainingProgram 1 and instructor 2.
 */
namespace ZalnoFen.Enumerations
{
    public enum FeedbackSubTypes
    {
        course = 0, trainingProgram = 1, instructor = 2
    }
}
