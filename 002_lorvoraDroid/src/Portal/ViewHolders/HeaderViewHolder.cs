using System;
using Android.Views;
using Android.Widget;
using AndroidX.RecyclerView.Widget;

namespace lorvora.Droid.Portal.ViewHolders
{
    /// <summary>
    /// Section header of an assignment list: its title and "see all", which reports the
    /// LayoutPosition with ItemTypes.SEE_ALL.
    /// </summary>
    public class HeaderViewHolder : RecyclerView.ViewHolder
    {
        public TextView SectionTitle { get; set; }
        public TextView SeeAll { get; set; }

        public HeaderViewHolder(View itemView, Action<int, int, object> listener) : base(itemView)
        {
            SectionTitle = itemView.FindViewById<TextView>(Resource.Id.section_title);
            SeeAll = itemView.FindViewById<TextView>(Resource.Id.seeAll);
            SeeAll.Click += (sender, e) => listener(LayoutPosition, ItemTypes.SEE_ALL, null);
        }
    }
}
