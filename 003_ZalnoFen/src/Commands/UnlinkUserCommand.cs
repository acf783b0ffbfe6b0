/*
 * Carries a link user id, a token string and a token holder. Unlike LinkUserToken,
 * UnlinkLinkUserTokenCommand derives from BaseCommand, so it also carries tags and callbacks.
 */
using ZalnoFen.Model;

namespace ZalnoFen.Commands
{
    public class UnlinkUserCommand:BaseCommand
    {
        public UnlinkLinkUserTokenCommand user;
        public string linkUserId;
        public string unlinkAccountTocken;

        public UnlinkUserCommand(UnlinkLinkUserTokenCommand unlinkUserCommand)
        {
            user = unlinkUserCommand;
        }
    }

    public class UnlinkLinkUserTokenCommand : BaseCommand
    {
        public string unlinkWithUserToken;
        public UnlinkLinkUserTokenCommand(string unlinkWithUserToken)
        {
            this.unlinkWithUserToken = unlinkWithUserToken;
        }
    }
}
