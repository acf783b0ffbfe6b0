/*
 * A command with no extra state; SiteCategoriesViewModel casts to it to reach callbackListener.
 */
using ZalnoFen.Commands;

namespace ZalnoFen.Theme.One.Commands
{
    public class SiteCategoriesCommand : BaseCommand
    {
        public SiteCategoriesCommand()
        {
        }
    }
}
