/*
 * Wraps the manage-accounts row that AccountsAdapter appends after its accounts. A tap reports the
 * row's layout position with code 3, which AccountsAdapter.OnClick turns into
 * OnManageAccountsClicked.
 */
using System;
using Android.Views;
using AndroidX.RecyclerView.Widget;
using static AndroidX.RecyclerView.Widget.RecyclerView;

namespace lorvora.Droid.Portal.Adapters
{
    public class ManageViewHolder: ViewHolder
    {
        public View ManaegAccount { get; set; }
        public ManageViewHolder(View itemView, Action<int,int> listener)
          : base(itemView)
        {
            ManaegAccount = itemView.FindViewById(Resource.Id.lay_manage_account);
            ManaegAccount.Click += (sender, e) => listener(LayoutPosition, 3);
        }
    }

}
