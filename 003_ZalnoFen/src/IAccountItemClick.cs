/*
 * Callbacks for account list actions: make an account active, log into a linked account, link an
 * account, or open account management, which takes no account.
 */
using ZalnoFen.Model;
using ZalnoFen.Model.Home;
using ZalnoFen.Model.Dashboard;

namespace ZalnoFen
{
    public interface IAccountItemClick
    {
        void OnSetActiveAccountClicked(Account account);
        void OnLinkedAccountLoginClicked(Account account);
        void OnLinkAccountClicked(Account account);
        void OnManageAccountsClicked();
    }
}
