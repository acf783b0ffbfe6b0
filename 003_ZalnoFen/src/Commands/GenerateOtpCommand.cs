/*
 * Carries user id, type and tenant id as strings; the constructor tags it CLICK on GENERATEOTP.
 */
using System;

namespace ZalnoFen.Commands
{
    public class GenerateOtpCommand : BaseCommand
    {
        public string userid;
        public string type;
        public string tenantId;

        public GenerateOtpCommand()
        {
            ActionType = ActionType.CLICK;
            Action = Action.GENERATEOTP;
        }
    }
}
