/*
 * Carries user, tenant, OTP and both password entries, plus flags for the forgot-password and
 * temporary-password cases; tagged CLICK on CREATEPASSWORD.
 */
using System;

namespace ZalnoFen.Commands
{
    public class CreatePasswordCommand : BaseCommand
    {
       public string userid;
       public string tenantId;
       public string otp;
       public string password;
       public string confirmPassword;
        public bool isForgotPassword;
        public bool isTempPassword;
        public CreatePasswordCommand()
        {
            ActionType = ActionType.CLICK;
            Action = Action.CREATEPASSWORD;
        }
    }
}
