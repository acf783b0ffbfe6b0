/*
 * Enrolment button states, from enroll at 0 to leaveWaitlist at 3.
 */
namespace ZalnoFen.Enumerations
{
    public enum EnrolmentButtonStatus
    {
        enroll = 0, waitlist = 1, unenroll = 2, leaveWaitlist = 3
    }
}
