/*
 * Holds the views of one enrollment card, looked up by id in the inflated layout. Both the read
 * button and the top section report taps through the same callback, with view type 1 and the
 * button as the section.
 */
using System;
using Android.OS;
using Android.Text;
using Android.Views;
using Android.Widget;
using AndroidX.RecyclerView.Widget;

namespace lorvora.Droid.Theme.Two.Adapters
{
    public class EnrollmentAssignmentHolder : RecyclerView.ViewHolder
    {
        public RelativeLayout TopSection;
        public TextView Title { get; set; }
        public TextView DateTime { get; set; }
        public TextView SeatsLeft { get; set; }
        public Button Read { get; set; }

        public EnrollmentAssignmentHolder(View itemView, Action<int, int, object> listener) : base(itemView)
        {
            TopSection = itemView.FindViewById<RelativeLayout>(Resource.Id.top_section);
            Title = itemView.FindViewById<TextView>(Resource.Id.title);
            // The seats-left text is shown in the layout's subtitle view.
            SeatsLeft = itemView.FindViewById<TextView>(Resource.Id.subtitle);
            DateTime = itemView.FindViewById<TextView>(Resource.Id.date_time);
         
            Read = itemView.FindViewById<Button>(Resource.Id.read_btn);
            Read.Click += delegate { listener(LayoutPosition, 1, Read); };
            // The same arguments as the button tap, so the receiver cannot tell which of the two
            // views was tapped.
            TopSection.Click += delegate { listener(LayoutPosition, 1, Read); };
        }
    }
}
