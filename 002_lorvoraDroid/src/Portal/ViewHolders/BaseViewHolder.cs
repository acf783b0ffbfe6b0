using Android.Views;
using Android.Widget;
using AndroidX.RecyclerView.Widget;

namespace lorvora.Droid.Portal.ViewHolders
{
    /// <summary>
    /// The views that the grid and the list product cards share: cover, type icon, title,
    /// progress, the not-yet-available banner, the attempt count and the read button.
    /// </summary>
    public class BaseViewHolder : RecyclerView.ViewHolder
    {
        public ImageView CoverArt { get; set; }
        public ImageView ItemType { get; set; }
        public TextView Title { get; set; }
        public ProgressBar Completion { get; set; }
        public View Banner { get; set; }
        public TextView AttemptText { get; set; }
        public TextView Attempt { get; set; }
        public Button Read { get; set; }

        public BaseViewHolder(View itemView) : base(itemView)
        {
            CoverArt = itemView.FindViewById<ImageView>(Resource.Id.coverArt);
            ItemType = itemView.FindViewById<ImageView>(Resource.Id.item_type);
            Title = itemView.FindViewById<TextView>(Resource.Id.title);
            Completion = itemView.FindViewById<ProgressBar>(Resource.Id.completion);
            Banner = itemView.FindViewById(Resource.Id.available_banner);
            AttemptText = itemView.FindViewById<TextView>(Resource.Id.attempt_text);
            Attempt = itemView.FindViewById<TextView>(Resource.Id.attempt);
            Read = itemView.FindViewById<Button>(Resource.Id.read);
        }
    }
}
