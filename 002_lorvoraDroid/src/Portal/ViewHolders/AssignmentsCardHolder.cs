/*
 * Each view of the assignment card is looked up once, when the holder is created, and its two
 * click handlers are wired to one callback that the adapter supplies. The view properties stay
 * public and settable so the adapter can fill them on every bind. Both handlers read
 * LayoutPosition only at click time, so a recycled holder reports the row it shows now, not the
 * row it was first created for.
 */
using System;
using Android.Views;
using Android.Widget;
using AndroidX.RecyclerView.Widget;
using ZalnoFen;

namespace lorvora.Droid.Portal.ViewHolders
{
    /// <summary>
    /// Assignment card of the dashboard lists. The read button reports the LayoutPosition with
    /// VIEW_START_COURSE and the cover; a tap on the card reports VIEW_START_DETAILS with section 0.
    /// </summary>
    public class AssignmentsCardHolder : RecyclerView.ViewHolder
    {
        public View Wrapper { get; set; }
        public ImageView CoverArt { get; set; }
        public TextView Title { get; set; }
        public TextView Status { get; set; }
        public TextView Instructor { get; set; }
        public TextView CompletionDate { get; set; }
        public TextView Score { get; set; }
        public TextView Attempt { get; set; }
        public View DownloadLayout { get; set; }
        public Button Read { get; set; }

        public AssignmentsCardHolder(View itemView, Action<int, int, object> listener) : base(itemView)
        {
            Wrapper = itemView.FindViewById(Resource.Id.wrapper);
            CoverArt = itemView.FindViewById<ImageView>(Resource.Id.coverArt);
            Title = itemView.FindViewById<TextView>(Resource.Id.title);
            Status = itemView.FindViewById<TextView>(Resource.Id.status);
            Instructor = itemView.FindViewById<TextView>(Resource.Id.instructor);
            CompletionDate = itemView.FindViewById<TextView>(Resource.Id.completion_date);
            Score = itemView.FindViewById<TextView>(Resource.Id.score);
            Attempt = itemView.FindViewById<TextView>(Resource.Id.attempt);
            DownloadLayout = itemView.FindViewById(Resource.Id.download_layout);
            Read = itemView.FindViewById<Button>(Resource.Id.read);

            // The third argument depends on the tap: the read button passes the cover ImageView,
            // while the wrapper below passes a boxed 0. A receiver must check the type before it
            // casts.
            Read.Click += (sender, e) => listener(LayoutPosition, CommonUtils.VIEW_START_COURSE, CoverArt);
            Wrapper.Click += (sender, e) => listener(LayoutPosition, CommonUtils.VIEW_START_DETAILS, 0);
        }
    }
}
