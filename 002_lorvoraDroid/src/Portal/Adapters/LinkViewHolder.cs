/*
 * Holds an unlinked-account row's title and reports a tap on the row as its layout position with
 * code 0. AccountsAdapter.OnClick turns that into OnLinkAccountClicked.
 */
using System;
using Android.Views;
using Android.Widget;
using AndroidX.RecyclerView.Widget;
using Java.Lang;
using static AndroidX.RecyclerView.Widget.RecyclerView;

namespace lorvora.Droid.Portal.Adapters
{
    public class LinkViewHolder: ViewHolder
    {
        public TextView Title { get; set; }
        public View childView { get; set; }
        public LinkViewHolder(View itemView, Action<int,int> listener)
           : base(itemView)
        {

            Title = (TextView)itemView.FindViewById(Resource.Id.txt_message);
            childView = itemView.FindViewById(Resource.Id.accounts_link_item);

            // LayoutPosition is read when the row is tapped, not when the holder is built.
            childView.Click += (sender, e) => listener(LayoutPosition, 0);
        }
    }
}
