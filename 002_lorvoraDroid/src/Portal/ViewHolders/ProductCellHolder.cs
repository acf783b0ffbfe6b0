/*
 * The grid card's own views are looked up after the base constructor has found the shared ones, so
 * CoverArt and Read already exist when the handlers here use them. All three tap targets go into
 * one adapter callback, keyed by an ItemActionType cast to int. The choice between pause and
 * resume is not stored in the holder. It is read from the resume/pause button's current text at
 * click time, so whatever sets that text decides which action a tap reports.
 */
using System;
using Android.Views;
using Android.Widget;
using AndroidX.CardView.Widget;
using lorvora.Droid.Helpers.Compat;

namespace lorvora.Droid.Portal.ViewHolders
{
    /// <summary>
    /// Grid product card with its download overlay. Taps report the LayoutPosition and an
    /// ItemActionType, with the cover as the view: the card opens details, the read button the
    /// content, and the overlay button pauses or resumes as its label says.
    /// </summary>
    public class ProductCellHolder : BaseViewHolder
    {
        public CardView ContainerCard { get; set; }
        public TextView DownloadText { get; set; }
        public View DownloadStatusLayout { get; set; }
        public TextView WaitingText { get; set; }
        public ImageView WaitingImage { get; set; }
        public View ProgressContainer { get; set; }
        public ProgressBar DownloadProgress { get; set; }
        public TextView DownloadProgressText { get; set; }
        public Button ResumePause { get; set; }

        /// <summary>
        /// The listener is captured by all three handlers. Positions are taken from LayoutPosition
        /// when the tap happens, so a recycled card reports its current row.
        /// </summary>
        public ProductCellHolder(View itemView, Action<int, int, View> listener) : base(itemView)
        {
            ContainerCard = itemView.FindViewById<CardView>(Resource.Id.container_card);
            DownloadText = itemView.FindViewById<TextView>(Resource.Id.download_text);
            DownloadStatusLayout = itemView.FindViewById(Resource.Id.download_status_layout);
            WaitingText = itemView.FindViewById<TextView>(Resource.Id.waiting_text);
            WaitingImage = itemView.FindViewById<ImageView>(Resource.Id.waiting_image);
            ProgressContainer = itemView.FindViewById(Resource.Id.progress_container);
            DownloadProgress = itemView.FindViewById<ProgressBar>(Resource.Id.download_progress);
            DownloadProgressText = itemView.FindViewById<TextView>(Resource.Id.download_progress_text);
            ResumePause = itemView.FindViewById<Button>(Resource.Id.resume_pause);

            ContainerCard.Click += (sender, e) => listener(LayoutPosition, (int)ItemActionType.Details, CoverArt);
            Read.Click += (sender, e) => listener(LayoutPosition, (int)ItemActionType.Read, CoverArt);
            ResumePause.Click += (sender, e) =>
            {
                // The label is compared with the localized btn_pause string. If they match, for
                // example while a download is running, the tap reports PauseDownload. Any other
                // text, including an empty label, reports ResumeDownload.
                bool pause = ResumePause.Text == itemView.Context.Resources.GetString(Resource.String.btn_pause);
                listener(LayoutPosition, (int)(pause ? ItemActionType.PauseDownload : ItemActionType.ResumeDownload), CoverArt);
            };
        }
    }
}
