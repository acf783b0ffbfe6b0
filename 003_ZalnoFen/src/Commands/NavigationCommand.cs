/*
 * Carries target ids that start non-null, with IsDomainCall defaulting to false and IsConnected
 * defaulting to true.
 */
using System;

namespace ZalnoFen.Commands
{
    public class NavigationCommand : BaseCommand
    {
        public String Id = "";
        public String uuid = "";
        public bool IsDomainCall = false;
        public bool IsConnected = true;
        public NavigationCommand() {}
    }
}
