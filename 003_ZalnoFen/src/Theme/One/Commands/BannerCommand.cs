/*
 * An empty command type deriving from BaseCommand; it adds no state.
 */
using ZalnoFen.Commands;

namespace ZalnoFen.Theme.One.Commands
{
    public class BannerCommand : BaseCommand
    {
        public BannerCommand()
        {
        }
    }
}
