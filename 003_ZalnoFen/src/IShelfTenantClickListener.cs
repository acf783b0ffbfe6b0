/*
 * Reports a tenant shelf click by its index alone.
 */
using ZalnoFen.Model;
using ZalnoFen.Model.Home;
using ZalnoFen.Model.Dashboard;
namespace ZalnoFen
{
    public interface IShelfTenantClickListener
    {
        void OnShelfTenantItemClicked(int index);
    }
}
