/*
 * Moves to a table-of-contents entry, given its index.
 */
namespace ZalnoFen
{
    public interface ITocNavigation
    {
        void TocNavigation(int index);
    }
}
