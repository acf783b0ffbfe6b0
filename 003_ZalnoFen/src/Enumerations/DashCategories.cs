/*
 * Dashboard groupings, with NONE at -1 apart from the two categories.
 */
namespace ZalnoFen.Enumerations
{
    public enum DashCategories
    {
        COURSES_FOR_NEXT_TEN = 0, EVERYTHING_ELSE = 1, NONE = -1
    }
}
