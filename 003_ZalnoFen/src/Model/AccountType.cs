/*
 * Account kinds: Institution 0, Personal 1 and IXBELIX 2.
 */
namespace ZalnoFen.Model
{
    public enum AccountType
    {
        Institution = 0, Personal = 1, IXBELIX = 2

    }
}
