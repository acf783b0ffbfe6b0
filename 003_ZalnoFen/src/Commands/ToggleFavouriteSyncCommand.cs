/*
 * Carries one integer id; the action tags keep their enum defaults.
 */
namespace ZalnoFen.Commands
{
    public class ToggleFavouriteSyncCommand : BaseCommand
    {
        public int id;
        public ToggleFavouriteSyncCommand()
        {
        }
    }
}
