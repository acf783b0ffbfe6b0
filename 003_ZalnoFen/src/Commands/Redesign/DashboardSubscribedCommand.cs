/*
 * Carries a subscription type string; the action tags keep their enum defaults.
 */
using System;
using ZalnoFen.Model;

namespace ZalnoFen.Commands.Redesign
{
    public class DashboardSubscribedCommand : BaseCommand
    {
        public String SubscriptionType;
        public DashboardSubscribedCommand()
        {
        }
    }
}
