/*
 * Carries a search keyword; tagged CLICK, but Action keeps its enum default.
 */
using System;

namespace ZalnoFen.Commands
{
    public class SearchCommand : BaseCommand
    {
        public String keyword;
        public SearchCommand() {
            ActionType = ActionType.CLICK;
        }
    }
}
