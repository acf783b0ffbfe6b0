/*
 * A callback that receives the linked Account chosen for unlinking.
 */
using ZalnoFen.Model;
using ZalnoFen.Model.Home;
using ZalnoFen.Model.Dashboard;

namespace ZalnoFen
{
    public interface IUnlinkClicked
    {
        void OnUnlinkLinkedClicked(Account account);
    }
}
