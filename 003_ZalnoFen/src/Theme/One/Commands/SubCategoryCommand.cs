/*
 * A command carrying categoryId, which SubCategoryViewModel passes to GetSubCategoriesAsync.
 */
using ZalnoFen.Commands;

namespace ZalnoFen.Theme.One.Commands
{
    public class SubCategoryCommand:BaseCommand
    {
        public int categoryId = 0;
        public SubCategoryCommand()
        {
        }
    }
}
