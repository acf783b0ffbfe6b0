/*
 * Carries tenant, first and last name, email and user id as strings; the constructor tags it CLICK
 * on UPDATEUSERINFO.
 */
using System;

namespace ZalnoFen.Commands
{
    public class UpdateUserInfoCommand : BaseCommand
    {
        public string tenantId;
        public string firstname;
        public string lastname;
        public string email;
        public string userid;
        public UpdateUserInfoCommand()
        {
            ActionType = ActionType.CLICK;
            Action = Action.UPDATEUSERINFO;
        }
    }
}
