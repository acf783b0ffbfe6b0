/*
 * Carries only an auth key, yet it is tagged CLICK on LOGIN, the same as LoginCommand.
 */
using System;

namespace ZalnoFen.Commands
{
    public class LauncherCommand : BaseCommand
    {
        public string authKey;
        public LauncherCommand()
        {
            ActionType = ActionType.CLICK;
            Action = Action.LOGIN;
        }
    }
}
