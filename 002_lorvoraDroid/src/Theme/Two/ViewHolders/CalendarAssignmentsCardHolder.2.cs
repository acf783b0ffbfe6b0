using System;
using Android.OS;
using Android.Text;
using Android.Views;
using Android.Widget;
using AndroidX.RecyclerView.Widget;

namespace lorvora.Droid.Theme.Two.ViewHolders
{
    /// <summary>
    /// Holds the card's views. No click handlers are attached, so the listener passed in is never
    /// called from this holder.
    /// </summary>
    public class CalendarAssignmentsCardHolder : RecyclerView.ViewHolder
    {
        public RelativeLayout TopSection;
        public TextView Title { get; set; }
        public TextView DateTime { get; set; }
        public TextView Status { get; set; }
        public Button Read { get; set; }

        public CalendarAssignmentsCardHolder(View itemView, Action<int, int, object> listener) : base(itemView)
        {
            TopSection = itemView.FindViewById<RelativeLayout>(Resource.Id.card_main_container);
            Title = itemView.FindViewById<TextView>(Resource.Id.assignment_card_title);
            Status = itemView.FindViewById<TextView>(Resource.Id.assignment_card_status);
            DateTime = itemView.FindViewById<TextView>(Resource.Id.assignment_card_date_and_time);
            Read = itemView.FindViewById<Button>(Resource.Id.read_btn);
        }
    }
}
