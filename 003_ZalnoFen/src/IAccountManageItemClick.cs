/*
 * A callback that receives the account whose unlink action was chosen.
 */
using ZalnoFen.Model;
namespace ZalnoFen
{
    public interface IAccountManageItemClick
    {
        void OnUnlinkClicked(Account account);
    }
}
