/*
 * Survey tab indexes: Ongoing 0, Upcoming 1 and Past 2.
 */
namespace ZalnoFen.Enumerations
{
    public enum SurveyAssignmentTabs
    {
        Ongoing = 0, Upcoming = 1, Past = 2,
    }
}
