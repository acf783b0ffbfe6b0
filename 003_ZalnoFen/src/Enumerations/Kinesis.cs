/*
 * Two states: Active is 0 and Deactivate is 1.
 */
namespace ZalnoFen.Enumerations
{
    public enum Kinesis
    {
        Active = 0, Deactivate = 1
    }
}
