/*
 * Binds a download card's views and turns taps into listener calls that carry the row's
 * LayoutPosition, a click type and the cover image. The download status layout, progress text and
 * progress bar are only looked up here and get no tap handlers.
 */
using Android.Views;
using Android.Widget;
using AndroidX.CardView.Widget;
using AndroidX.RecyclerView.Widget;
using System;

namespace lorvora.Droid.Theme.Two.ViewHolders
{
    public class DownloadsCardHolder : RecyclerView.ViewHolder
    {
        public ImageView CoverArt { get; set; }
        public TextView Title { get; set; }
        public TextView Attempts { get; set; }
        public Button Read { get; set; }
        public CardView RootView { get; set; }

    public RelativeLayout DownloadStatusLayout { get; set; }
    public LinearLayout CancelLayout { get; set; }
    public Button ResumePause { get; set; }
    public TextView DownloadProgressText { get; set; }
    public ProgressBar DownloadProgress { get; set; }

    public DownloadsCardHolder(View itemView, Action<int, int, object> listener, int height) : base(itemView)
    {
      RootView = (CardView)itemView.FindViewById(Resource.Id.cardview);
      // Writes the given height into the card's existing layout parameters, so every card built
      // with the same height comes out the same size.
      RootView.LayoutParameters.Height = height;
      CoverArt = (ImageView)itemView.FindViewById(Resource.Id.coverArt);
      // Every handler passes CoverArt as the third argument, whichever view was tapped, so only
      // the click type tells the taps apart.
      CoverArt.Click += (sender, e) => listener(LayoutPosition, (int)Utils.ClickType.CardContent, CoverArt);
      Title = (TextView)itemView.FindViewById(Resource.Id.v2_tvTitle);
      Attempts = (TextView)itemView.FindViewById(Resource.Id.v2_tvAttempts); 

      Read = (Button)itemView.FindViewById(Resource.Id.v2_btnRead);
      Read.Click += (sender, e) => listener(LayoutPosition, (int)Utils.ClickType.Read, CoverArt);

      DownloadStatusLayout = (RelativeLayout)itemView.FindViewById(Resource.Id.downloadStatusLayout);
      CancelLayout = (LinearLayout)itemView.FindViewById(Resource.Id.cancelLayout);
      CancelLayout.Click += (sender, e) => listener(LayoutPosition, (int)Utils.ClickType.CancelClick, CoverArt);

      ResumePause = (Button)itemView.FindViewById(Resource.Id.btnResumePause);
      // ResumePause reports ClickType.Download, and no other value marks the button's current
      // state.
      ResumePause.Click += (sender, e) => listener(LayoutPosition, (int)Utils.ClickType.Download, CoverArt);

      DownloadProgressText = (TextView)itemView.FindViewById(Resource.Id.downloadProgressTextView);
      DownloadProgress = (ProgressBar)itemView.FindViewById(Resource.Id.downloadProgressCtrl);


    }
  }
}
