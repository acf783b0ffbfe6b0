/*
 * Holds the views of a linked-account row and passes two kinds of taps to AccountsAdapter.OnClick
 * with the row's layout position. Code 1, for the row itself, may switch the active account, and
 * code 2, for the Login view, starts a login for that account.
 */
using System;
using Android.Views;
using Android.Widget;
using static AndroidX.RecyclerView.Widget.RecyclerView;

namespace lorvora.Droid.Portal.Adapters
{

    public class LinkedAccountViewHolder : ViewHolder
    {
        public TextView UserNameFirstLetter { get; set; }
        public TextView Title { get; set; }
        public TextView Userinfo { get; set; }
        public View LinkedAccountView { get; set; }
        public View ActiveAccount { get; set; }
        public View Login { get; set; }
        public LinkedAccountViewHolder(View itemView, Action<int,int> listener)
            : base(itemView){
            UserNameFirstLetter = (TextView)itemView.FindViewById(Resource.Id.account_username_firstletter);
            Title = (TextView)itemView.FindViewById(Resource.Id.txt_message);

            Userinfo = (TextView)itemView.FindViewById(Resource.Id.account_userinfo);
            LinkedAccountView = itemView.FindViewById(Resource.Id.accounts_linked_item);
            // ActiveAccount is the marker the adapter shows only on the active account, and only
            // when several accounts are logged in.
            ActiveAccount = itemView.FindViewById(Resource.Id.img_active_account);
            Login = itemView.FindViewById(Resource.Id.lay_login);
            LinkedAccountView.Click += (sender, e) => listener(LayoutPosition, 1);
            Login.Click += (sender, e) => listener(LayoutPosition, 2);

        }
    }


}
