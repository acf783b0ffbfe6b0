/*
 * Explore list cell kinds: ViewAll 0, Categories 1 and Header 2.
 */
namespace ZalnoFen.Model.Home
{
    public enum ExploreListCellKey
    {
        ViewAll = 0, Categories = 1, Header = 2
    }
}
