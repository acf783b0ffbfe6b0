/*
 * Enrolment request kinds with lower-case names: enroll is 0 and unroll is 1.
 */
namespace ZalnoFen.Enumerations
{
    public enum EnrolmentAction
    {
        enroll = 0, unroll = 1
    }
}
