/*
 * Carries a user verification request (phone number, type, tenant, forgot-password flag, device
 * type), marked at construction as a click triggering VERIFYUSER.
 */
using System;
using ZalnoFen.Model;
using ZalnoFen.ViewModel;

namespace ZalnoFen.Commands
{
    public class VerifyUserCommand : BaseCommand
    {
        public String phonenumber;
        public String type;
        public String tenantId;
        public bool forgotPassword;

        public VerifyUserCommand()
        {
            ActionType = ActionType.CLICK;
            Action = Action.VERIFYUSER;
        }

        public string DeviceType { get; set; }
    }
}
