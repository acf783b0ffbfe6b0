/*
 * Carries OTP, type and tenant; userid is a long here, while GenerateOtpCommand holds it as a
 * string. Tagged CLICK on VERIFYOTP.
 */
using System;

namespace ZalnoFen.Commands
{
    public class OtpVerifyCommand : BaseCommand
    {
        public long userid;
        public string otp;
        public string type;
        public string tenantId;
       
        public OtpVerifyCommand()
        {
            ActionType = ActionType.CLICK;
            Action = Action.VERIFYOTP;
        }
    }
}
