/*
 * Carries two integer ids, id and AssetId; no action tags are set.
 */
namespace ZalnoFen.Commands
{
    public class ScormConfigCommand : BaseCommand
    {
        public int id;
        public int AssetId;
        public ScormConfigCommand() { }
    }
}
