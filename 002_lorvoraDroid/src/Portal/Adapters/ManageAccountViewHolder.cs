/*
 * Reuses the linked-account row layout for the manage list, with the image whose id is
 * img_active_account serving as the unlink control on a profile_bk background. Its taps report the
 * row's layout position with code 3 to ManageAccountsAdapter.OnClick, which unlinks logged-in
 * accounts or shows a toast.
 */
using System;
using Android.Views;
using Android.Widget;
using AndroidX.RecyclerView.Widget;
using static AndroidX.RecyclerView.Widget.RecyclerView;

namespace lorvora.Droid.Portal.Adapters
{

    public class ManageAccountViewHolder: ViewHolder
    {
        public TextView UserNameFirstLetter { get; set; }
        public TextView Title { get; set; }
        public TextView Userinfo { get; set; }
        /// <summary>
        /// LinkedAccountView is looked up but gets no click handler, so a tap on the row outside
        /// the icon reports nothing.
        /// </summary>
        public View LinkedAccountView { get; set; }
        public ImageView UnlinkAccount { get; set; }
        public ManageAccountViewHolder(View itemView, Action<int,int> listener)
            : base(itemView)
        {
            UserNameFirstLetter = (TextView)itemView.FindViewById(Resource.Id.account_username_firstletter);
            Title = (TextView)itemView.FindViewById(Resource.Id.txt_message);

            Userinfo = (TextView)itemView.FindViewById(Resource.Id.account_userinfo);
            LinkedAccountView = itemView.FindViewById(Resource.Id.accounts_linked_item);
            UnlinkAccount = (ImageView)itemView.FindViewById(Resource.Id.img_active_account);
            UnlinkAccount.Background = itemView.Context.GetDrawable(Resource.Drawable.profile_bk);
            UnlinkAccount.Click += (sender, e) => listener(LayoutPosition, 3);

        }
    }
}
