/*
 * Who performs an enrolment action: LEARNER is 0 and ADMIN is 1.
 */
namespace ZalnoFen.Enumerations
{
    public enum EnrollActionBy
    {
        LEARNER = 0, ADMIN = 1
    }
}
