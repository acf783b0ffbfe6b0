/*
 * Shows products on a downloads shelf as cards with a cover image, title, launch button, attempt
 * counter and download progress. Each card holder is created with OnClick as its callback and
 * given the card height. Taps are mapped to archive, pause or resume, details or the raw view type
 * before being passed to the shelf listener. A full bind draws everything. A partial bind with a
 * payload code either redraws only the download state or only the button and attempts. Progress
 * numbers are read from the local database each time a downloading or paused card is bound, so the
 * card shows the stored value at bind time.
 */
using System;
using System.Collections.Generic;
using Android.Content;
using Android.Graphics;
using Android.Views;
using AndroidX.RecyclerView.Widget;
using Com.Bumptech.Glide;
using Com.Bumptech.Glide.Request;
using ZalnoFen;
using ZalnoFen.Helper;
using ZalnoFen.Model.Home;
using ZalnoFen.offline;
using lorvora.Droid.Helpers;
using lorvora.Droid.Theme.Two.ViewHolders;
using lorvora.Droid.Controllers;

namespace lorvora.Droid.Theme.Two.Adapters
{
    public class DownloadsAdapter : RecyclerView.Adapter
    {
        /// <summary>
        /// Share of the card height used for the cover image, e.g. a height of 200 gives an image
        /// height of (int)(200 * 0.78) = 156.
        /// </summary>
        const float IMAGE_HEIGHT_RATIO = 0.78f;
        private Context _context;
        private IShelfItemClickListener _listener;
        private List<Product> _products;
        private int _width;
        private int _height;
        private int _imageHeight;

        public DownloadsAdapter(Context context, List<Product> products, IShelfItemClickListener listener, int width, int height)
        {
            this._context = context;
            this._products = products;
            _listener = listener;
            _width = width;
            _height = height;
            _imageHeight = (int)(_height * IMAGE_HEIGHT_RATIO);
        }

        /// <summary>
        /// Callback given to each DownloadsCardHolder. Nothing happens without a listener, and any
        /// exception while handling the tap is swallowed.
        /// </summary>
        void OnClick(int pos, int viewType, object view = null)
        {
            if (_listener != null)
            {
                try
                {
                    if (viewType == CommonUtils.VIEW_ARCHIVE_COURSES)
                    {
                        _listener.OnShelfItemClicked(_products[pos], CommonUtils.VIEW_ARCHIVE_COURSES);
                    }
                    else if (viewType == CommonUtils.VIEW_PAUSE_DOWNLOAD)
                    {
                        // The pause control doubles as resume. A paused item reports
                        // VIEW_PAUSE_DOWNLOAD, and any other status reports
                        // VIEW_PAUSE_RESUME_DOWNLOAD.
                        if (_products[pos].DownloadStatus == CommonUtils.DOWNLOAD_STATUS_PAUSED)
                        {
                            _listener.OnShelfItemClicked(_products[pos], CommonUtils.VIEW_PAUSE_DOWNLOAD);
                        }
                        else
                        {
                            _listener.OnShelfItemClicked(_products[pos], CommonUtils.VIEW_PAUSE_RESUME_DOWNLOAD);
                        }
                    }
                    else if (viewType == CommonUtils.VIEW_START_DETAILS || CommonUtils.GetInstance().OpenDetailsOrHideViewForItem(_products[pos], true))
                    {
                        _listener.OnShelfItemClicked(_products[pos], CommonUtils.VIEW_START_DETAILS, view);
                    }
                    else
                    {
                        _listener.OnShelfItemClicked(_products[pos], viewType, view);
                    }
                }
                catch ( Exception e)
                {

                }
            } 
        }

        public override int ItemCount
        {
            get
            {
                if (_products != null)
                    return _products.Count;

                return 0;
            }
        }


        public override void OnBindViewHolder(RecyclerView.ViewHolder holder, int position, IList<Java.Lang.Object> payloads)
        {
            // Only the first payload is read. PAYLOAD_REFRESH_DOWNLOAD_STATUS redraws the progress
            // area and launch button. Any other code refreshes the button text and attempt counter
            // instead.
            if (payloads.Count > 0)
            {
                if(int.Parse(payloads[0].ToString()) == CommonUtils.PAYLOAD_REFRESH_DOWNLOAD_STATUS)
                {
                    HandleDownloadStatus(position, holder as DownloadsCardHolder);
                }
                else
                {
                    DownloadsCardHolder downloadHolder = (DownloadsCardHolder)holder;
                    // In B2C mode the button text set here is replaced on the next line, so the
                    // order of these two calls matters.
                    Utils.GetButtonStatus(_products[position], _context, downloadHolder.Read, true);
                    HandleAttemptLimit(downloadHolder, position);
                    if (CommonUtils.GetInstance().IsB2C())
                        downloadHolder.Read.Text = CommonUtils.GetInstance().GetButtonStatusForNoAssignment(_products[position]);
                }
            }
            else
            {
                // An empty payload list falls through to the full bind.
                OnBindViewHolder(holder, position);
            }
        }

        /// <summary>
        /// Full bind. The steps run in order, and an exception partway through leaves the later
        /// views as the recycled holder had them.
        /// </summary>
        public override void OnBindViewHolder(RecyclerView.ViewHolder holder, int position)
        {
            try
            {
                var listHolder = (DownloadsCardHolder)holder;
            listHolder.Title.Text = _products[position].Name;
            HandleAttemptLimit(listHolder, position);
                Utils.GetButtonStatus(_products[position], _context, listHolder.Read, true);
            if (CommonUtils.GetInstance().IsB2C())
                    listHolder.Read.Text = CommonUtils.GetInstance().GetButtonStatusForNoAssignment(_products[position]);
            LoadImage(_products[position], listHolder);
            HandleDownloadStatus(position, listHolder);
            }
            catch (Exception e)
            {
                // Two events are logged: the first with message and source, the second adding the
                // stack trace.
                AnalyticsManager.GetInstance().LogEvent("DownloadAdapter", LogLevelAnalytics.INFORMATION, e.Message, e.Source);
                AnalyticsManager.GetInstance().LogEvent("DownloadAdapter2", LogLevelAnalytics.INFORMATION, e.Message, e.Source + "\n Stack trace  : "+ e.StackTrace);
            }

        }

        public override RecyclerView.ViewHolder OnCreateViewHolder(ViewGroup parent, int viewType)
        {
            return new DownloadsCardHolder(LayoutInflater.From(parent.Context).Inflate(Resource.Layout.download_card_2, parent, false), OnClick, _height);
        }

        /// <summary>
        /// Shows "&lt;attempts label&gt; : last/limit" only for items of ProductTypeId 2 that have
        /// a relevant assignment and do not open details. It is always hidden in B2C mode.
        /// </summary>
        private void HandleAttemptLimit(DownloadsCardHolder viewHolder, int position)
        {
            var attemptStatus = _context.Resources.GetString(Resource.String.LKEY_ATTEMPTS) + " : ";
            if (CommonUtils.GetInstance().OpenDetailsOrHideViewForItem(_products[position],false) || CommonUtils.GetInstance().IsB2C())
            {
                viewHolder.Attempts.Visibility = ViewStates.Gone;
            }
            else
            {
                var assignment = AssignmentHelper.GetRelevantAssignment(_products[position]);
                if (assignment == null || _products[position].ProductTypeId != 2)
                {
                    viewHolder.Attempts.Visibility = ViewStates.Gone;
                    return;
                }
                else
                {
                    viewHolder.Attempts.Visibility = ViewStates.Visible;
                    int num = assignment.LastAttempt;

                    // A LastAttempt of 0 is shown as attempt 1. For example, LastAttempt 0 with
                    // AttemptLimit 3 gives "... : 1/3".
                    if (num == 0)
                    {
                        num = 1;
                    }

                    viewHolder.Attempts.Text = attemptStatus + num.ToString() + "/" + assignment.AttemptLimit.ToString();
                }
            }
            if (_products[position].ProductTypeId != 2)
            {
                viewHolder.Attempts.Visibility = ViewStates.Gone;
            }
        }

        /// <summary>
        /// Redraws the launch button and the progress area from the product's current download
        /// status.
        /// </summary>
        private void HandleDownloadStatus(int position, DownloadsCardHolder downloadCard)
        {
            var product = _products[position];
            var downloadStatus = _products[position].DownloadStatus;
            SetLaunchButtonStatus(downloadCard, product);

            // A status that matches no case leaves DownloadStatusLayout at whatever visibility the
            // recycled holder had.
            switch (downloadStatus)
            {
                case CommonUtils.DOWNLOAD_STATUS_DOWNLOADED:
                    downloadCard.DownloadStatusLayout.Visibility = ViewStates.Gone;
                    break;
                case CommonUtils.DOWNLOAD_STATUS_QUEUED:
                    downloadCard.DownloadStatusLayout.Visibility = ViewStates.Visible;
                    downloadCard.DownloadProgressText.Text = _context.Resources.GetString(Resource.String.LKEY_QUEUED_LAB);
                    downloadCard.ResumePause.Visibility = ViewStates.Invisible;
                    break;
                case CommonUtils.DOWNLOAD_STATUS_DOWNLOADING:
                case CommonUtils.DOWNLOAD_STATUS_PAUSED:
                    downloadCard.DownloadStatusLayout.Visibility = ViewStates.Visible;
                    downloadCard.ResumePause.Visibility = ViewStates.Visible;
                    // The percentage is read from the local database by product id, not from the
                    // product object.
                    int status = DBService.GetDB().FetchDownloadProgress(product.ProductId);
                    downloadCard.DownloadProgressText.Text = status.ToString() + "%";

                    // Products that CommonUtils classifies by download size as having external
                    // assets show the progress bar; others show the numeric percentage text.
                    if (CommonUtils.GetInstance().IsCourseWithExternalAssets(product.DownloadSize))
                    {
                        downloadCard.DownloadProgress.Visibility = ViewStates.Visible;
                        downloadCard.DownloadProgressText.Visibility = ViewStates.Gone;
                    }
                    else
                    {
                        downloadCard.DownloadProgress.Visibility = ViewStates.Gone;
                        downloadCard.DownloadProgressText.Visibility = ViewStates.Visible;
                    }

                    // A paused item shows the play drawable to offer resume; a downloading item
                    // shows pause.
                    if (downloadStatus == CommonUtils.DOWNLOAD_STATUS_PAUSED)
                    {
                        downloadCard.ResumePause.Background = _context.GetDrawable(Resource.Drawable.play);
                    }
                    else
                    {
                        downloadCard.ResumePause.Background = _context.GetDrawable(Resource.Drawable.pause);
                    }

                    break;
            }
            // Runs after every branch; ResumePause ends hidden unless the item is downloading or paused.
            if (downloadStatus != CommonUtils.DOWNLOAD_STATUS_DOWNLOADING && downloadStatus != CommonUtils.DOWNLOAD_STATUS_PAUSED)
                downloadCard.ResumePause.Visibility = ViewStates.Gone;
        }

        /// <summary>
        /// The launch button is enabled and tinted with the primary colour only once the download
        /// is complete; any other status greys it out and disables it.
        /// </summary>
        private void SetLaunchButtonStatus(DownloadsCardHolder downloadCard, Product product)
        {
            if (product.DownloadStatus == CommonUtils.DOWNLOAD_STATUS_DOWNLOADED)
            {
                downloadCard.Read.Enabled = true;
                downloadCard.Read.SetTextColor(new Color(AndroidX.Core.Content.ContextCompat.GetColor(_context, Resource.Color.teal_primary_2)));
            }
            else
            {
                downloadCard.Read.Enabled = false;
                downloadCard.Read.SetTextColor(new Color(AndroidX.Core.Content.ContextCompat.GetColor(_context, Resource.Color.grey7)));
            }
        }

        private void LoadImage(Product product, DownloadsCardHolder listHolder)
        {
            var drawable = _context.GetDrawable(Resource.Drawable.placeholder);
            var options = new RequestOptions();
            options.Error(drawable);
            options.Placeholder(drawable);
            options.Fallback(drawable);
            // Loads the preview path at the adapter's width and the reduced image height.
            var url = CommonUtils.GetInstance().GetImageUrl(_width, _imageHeight, product.PreviewPath);
            Glide.With(_context).Load(url).Apply(options).Into(listHolder.CoverArt);
        }
    }
}
