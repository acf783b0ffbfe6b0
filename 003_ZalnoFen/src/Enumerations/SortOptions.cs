/*
 * Sort orders over enrolment start and end dates: the even values sort ascending and the odd
 * values descending.
 */
namespace ZalnoFen.Enumerations
{
    public enum SortOptions
    {
        ENROLMENT_END_DATE_ASCENDING = 0,
        ENROLMENT_END_DATE_DESCENDING = 1,
        ENROLMENT_START_DATE_ASCENDING = 2,
        ENROLMENT_START_DATE_DESCENDING = 3
    }
}
