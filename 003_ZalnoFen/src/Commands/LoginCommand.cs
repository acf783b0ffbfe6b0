/*
 * Carries credentials, tenant, login type and platform id; tagged CLICK on LOGIN, the same action
 * LauncherCommand uses.
 */
using System;

namespace ZalnoFen.Commands
{
    public class LoginCommand : BaseCommand
    {
        public string username;
        public string password;
        public string tenantId;
        public Model.LoginType loginType;
        public string platformId;
        public LoginCommand()
        {
            ActionType = ActionType.CLICK;
            Action = Action.LOGIN;
        }
    }
}
