/*
 * Carries two user ids and a token wrapper. LinkUserToken is a plain holder for one token string
 * and does not derive from BaseCommand.
 */
using ZalnoFen.Model;

namespace ZalnoFen.Commands
{
    public class LinkUserCommand : BaseCommand
    {
        public string primaryUserId;
        public string linkUserId;
        public LinkUserToken user;

        /// <summary>
        /// Only the wrapper is set here; both id fields stay null until assigned.
        /// </summary>
        public LinkUserCommand(LinkUserToken linkUserCommand)
        {
            user = linkUserCommand;
        }
    }

    public class LinkUserToken
    {
        public string linkWithUserToken;
        public LinkUserToken(string linkWithUserToken)
        {
            this.linkWithUserToken = linkWithUserToken;
        }
    }
}
