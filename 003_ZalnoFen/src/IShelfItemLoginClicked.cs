/*
 * A callback that receives the linked Account whose login was clicked.
 */
using ZalnoFen.Model;
using ZalnoFen.Model.Home;
using ZalnoFen.Model.Dashboard;

namespace ZalnoFen
{
    public interface IShelfItemLoginClicked
    {
        void OnLinkedAccountLoginClicked(Account account);
    }
}
