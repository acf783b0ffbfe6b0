/*
 * Carries one integer id; the action tags keep their enum defaults.
 */
namespace ZalnoFen.Commands
{
    public class DetailsCertificateCommand : BaseCommand
    {
        public int id;
        public DetailsCertificateCommand() { }
    }
}
