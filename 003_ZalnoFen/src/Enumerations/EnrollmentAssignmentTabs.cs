/*
 * Enrolment tab indexes: Open, Enrolled, Waitlisted and Rejected, numbered 0 to 3.
 */
namespace ZalnoFen.Enumerations
{
    public enum EnrollmentAssignmentTabs
    {
        Open = 0, Enrolled = 1, Waitlisted = 2, Rejected = 3
    }
}
