/*
 * Question formats, from MCQ_SINGLE_RESPONSE at 0 to OPEN_TEXT at 5.
 */
namespace ZalnoFen.Enumerations
{
    public enum QuestionTypes
    {
        MCQ_SINGLE_RESPONSE = 0, MCQ_MULTIPLE_RESPONSE = 1, TRUE_OR_FALSE = 2, YES_OR_NO = 3,
        LIKERT = 4, OPEN_TEXT = 5
    }
}
