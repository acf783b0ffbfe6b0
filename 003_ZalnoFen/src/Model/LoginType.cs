/*
 * Login kinds institution 0 and personal 1, the same numbers as the first two AccountType values.
 */
namespace ZalnoFen.Model
{
    public enum LoginType
    {
        institution = 0, personal = 1
    }
}
