/*
 * Carries a test instance id, a bulk submit flag, and a serialized bulk submit payload with its
 * navigation string.
 */
namespace ZalnoFen.Commands
{
    public class BulkSubmitCommand : BaseCommand
    {
        public int testInstanceId;
        public bool isBulkSubmit;
        public string bulkSubmitObject;
        public string bulksubmitNavigation;
        public BulkSubmitCommand()
        {
        }
    }
}
