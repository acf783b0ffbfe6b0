/*
 * Two feedback kinds: feedback is 0 and survey is 1.
 */
namespace ZalnoFen.Enumerations
{
    public enum FeedbackTypes
    {
        feedback = 0, survey = 1
    }
}
