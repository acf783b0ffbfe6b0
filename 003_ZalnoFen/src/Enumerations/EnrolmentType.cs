/*
 * Enrolment states. OPEN and PENDING share the value 0, so they cannot be told apart.
 */
namespace ZalnoFen.Enumerations
{
    public enum EnrolmentType
    {
        OPEN = 0, PENDING = 0, ENROLLED = 1, WAITLIST = 2, REJECTED = 3, UNENROLLED = 4
    }
}
