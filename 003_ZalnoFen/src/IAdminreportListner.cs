/*
 * Asks a listener to reload an admin table. When tableheight is left out, it is 0.
 */
using System;
using ZalnoFen.Model;
using ZalnoFen.Model.Home;
using ZalnoFen.Model.Dashboard;

namespace ZalnoFen
{
    public interface IAdminreportListner
    {
        void OnAdminTableReload(Object obj, int viewType, int tableheight = 0);
    }
}
