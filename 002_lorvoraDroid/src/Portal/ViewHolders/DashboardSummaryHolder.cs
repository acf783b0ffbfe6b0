using System;
using Android.Views;
using Android.Widget;
using AndroidX.CardView.Widget;
using AndroidX.RecyclerView.Widget;

namespace lorvora.Droid.Portal.ViewHolders
{
    /// <summary>
    /// One dashboard summary card: a card type's name and its count. A tap reports the
    /// LayoutPosition with code 10, the summary filter, and the card as the view to animate.
    /// </summary>
    public class DashboardSummaryHolder : RecyclerView.ViewHolder
    {
        public CardView Wrapper { get; set; }
        public TextView Title { get; set; }
        public TextView Value { get; set; }

        public DashboardSummaryHolder(View itemView, Action<int, int, View> listener) : base(itemView)
        {
            Wrapper = itemView.FindViewById<CardView>(Resource.Id.wrapper);
            Title = itemView.FindViewById<TextView>(Resource.Id.title);
            Value = itemView.FindViewById<TextView>(Resource.Id.value);
            Wrapper.Click += (sender, e) => listener(LayoutPosition, 10, Wrapper);
        }
    }
}
