/*
 * Carries a certificate id; the constructor tags the command as a CLICK on CERTIFICATE.
 */
using System;

namespace ZalnoFen.Commands
{
    public class CertificateCommand : BaseCommand
    {
        public int certificateid;
        public CertificateCommand()
        {
            ActionType = ActionType.CLICK;
            Action = Action.CERTIFICATE;
        }
    }
}
