/*
 * Wraps a LinkUserToken in a public user field, set by the constructor.
 */
namespace ZalnoFen.Model
{
    using Commands;

    public class LinkAccountPayload
    {
        public LinkUserToken user;
        public LinkAccountPayload(LinkUserToken linkUserCommand)
        {
            user = linkUserCommand;
        }
    }
}
