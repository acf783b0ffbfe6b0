/*
 * Training program tab indexes: INFO 0, CURRICULUM 1 and PROGRESS_AND_RESULT 2.
 */
namespace ZalnoFen.Enumerations
{
    public enum B2BTrainingProgramTabs
    {
        INFO = 0, CURRICULUM = 1, PROGRESS_AND_RESULT = 2
    }
}
