/*
 * Binds a list of products to a RecyclerView, either as a grid of fixed-size cards or as a list of
 * rows. The stateOfGrid flag, set once in the constructor, picks the mode for all holders. Binding
 * fills the cover, title, read progress, availability banner, action button text and attempt
 * counter. List rows also get author and description, and with a search key the matches in name,
 * author and description are highlighted yellow. A bind with a payload refreshes only the download
 * status, or only the button and attempt text. Holder clicks return through OnClick, which maps
 * them to an action type before calling the shelf listener.
 */
using Android.Content;
using Android.Graphics;
using Android.Text;
using Android.Text.Style;
using Android.Views;
using Android.Widget;
using lorvora.Droid.Helpers.Compat;
using lorvora.Droid.Portal.ViewHolders;
using ZalnoFen;
using ZalnoFen.Model.Home;
using ZalnoFen.offline;
using System;
using System.Collections.Generic;
using System.Text.RegularExpressions;
using AndroidX.RecyclerView.Widget;
using Com.Bumptech.Glide;
using Com.Bumptech.Glide.Request;

namespace lorvora.Droid.Portal.Adapters
{
    public class ProductGalleryAdapter : RecyclerView.Adapter
    {
        private Context _context;
        private List<Product> _categoryItems;
        private bool _stateOfGrid;
        private int _cardWidth;
        private int _cardHeight;
        private IShelfItemClickListener _eventHandler;
        string searchKey;
        private bool _enableDownloadStatus = false;

        /// <summary>
        /// Turns a raw holder click into the action sent to the listener, in a fixed order. Pause
        /// passes straight through. Resume is sent only for paused items and becomes Download
        /// otherwise. A Details click, or an item that OpenDetailsOrHideViewForItem accepts, goes
        /// to Details next. A free item whose RelevantAssignmentId is -1 becomes Read. Anything
        /// else forwards the holder's view type unchanged.
        /// </summary>
        private void OnClick(int pos, int viewType, View view = null)
        {

            if (_eventHandler != null)
            {
                Product selectedItem = _categoryItems[pos];
                if (viewType == (int)ItemActionType.PauseDownload)
                {
                    _eventHandler.OnShelfItemClicked(selectedItem, (int)ItemActionType.PauseDownload);
                }
                else if (viewType == (int)ItemActionType.ResumeDownload)
                {
                    if (selectedItem.DownloadStatus == CommonUtils.DOWNLOAD_STATUS_PAUSED)
                    {
                        _eventHandler.OnShelfItemClicked(selectedItem, (int)ItemActionType.ResumeDownload);
                    }
                    else
                        _eventHandler.OnShelfItemClicked(selectedItem, (int)ItemActionType.Download);

                }
                else if(viewType == (int)ItemActionType.Details || CommonUtils.GetInstance().OpenDetailsOrHideViewForItem(selectedItem))
                {
                    _eventHandler.OnShelfItemClicked(selectedItem, (int)ItemActionType.Details, view);
                }
                else if (CommonUtils.GetInstance().IsFree(selectedItem) && selectedItem.RelevantAssignmentId == -1)
                {
                    _eventHandler.OnShelfItemClicked(selectedItem, (int)ItemActionType.Read, view);
                    
                }
                else
                {
                    _eventHandler.OnShelfItemClicked(selectedItem, viewType, view);
                }
            }
        }

        public override int ItemCount
        {
            get
            {
                // A null list gives zero rows instead of throwing.
                return _categoryItems != null ? _categoryItems.Count : 0;
            }
        }

        public override long GetItemId(int position) //this method is important for updation/delete else list will show old items at that position
        {
            // Ids equal positions, so an id names a slot in the list, not a particular product.
            return position;
        }

        public ProductGalleryAdapter(Context context, List<Product> items, bool stateOfGrid, int cardWidth, IShelfItemClickListener listener,bool enableDownloadStatus = false)
        {
            _context = context;
            _categoryItems = items;
            _stateOfGrid = stateOfGrid;
            _cardWidth = cardWidth;
            // Card height follows a fixed 1.61 ratio: width 300 gives 483.0, and width 199 gives
            // 320.39, which the cast truncates to 320. No search key is set, so nothing gets
            // highlighted.
            _cardHeight = (int)((float)cardWidth * 1.61f);
            _eventHandler = listener;
            _enableDownloadStatus = enableDownloadStatus;
        }

        /// <summary>
        /// Search variant: it sets the highlight key, while _enableDownloadStatus keeps its false
        /// default, so no download status is drawn.
        /// </summary>
        public ProductGalleryAdapter(Context context, List<Product> items, bool stateOfGrid, int cardWidth, IShelfItemClickListener listener,String Searchkey)
        {
            _context = context;
            _categoryItems = items;
            _stateOfGrid = stateOfGrid;
            _cardWidth = cardWidth;
            _cardHeight = (int)((float)cardWidth * 1.61f);
            _eventHandler = listener;
            searchKey = Searchkey;
        }
        public override void OnBindViewHolder(RecyclerView.ViewHolder holder, int position, IList<Java.Lang.Object> payloads)
        {
            // Only the first payload is read, parsed as an int from its text. Type 1 refreshes the
            // download status; any other number refreshes the button label and the attempt
            // counter. A payload that is not an integer makes int.Parse throw. An empty payload
            // list falls through to the full bind.
            if (payloads.Count > 0)
            {
                var type = int.Parse(payloads[0].ToString());
                if (type == 1)
                    HandleDownloadStatus(position, holder as ProductCellHolder);
                else
                {
                    var viewHolder = (BaseViewHolder)holder;
                    Utils.GetButtonStatus(_categoryItems[position], _context, viewHolder.Read, false, true);
                    // The B2C relabelling here mirrors the full bind, so a payload refresh
                    // produces the same label.
                    if(viewHolder.Read.Text != "Details" && CommonUtils.GetInstance().IsB2C())
                    {
                        viewHolder.Read.Text = CommonUtils.GetInstance().GetButtonStatusForNoAssignment(_categoryItems[position]);
                    }
                    HandleAttemptLimit(viewHolder, position);
                }
            }
            else
                OnBindViewHolder(holder, position);  
        }

        public override void
        OnBindViewHolder(RecyclerView.ViewHolder holder, int position)
        {
            // Grid cells get the fixed width and height computed in the constructor; list rows
            // keep their layout's size.
            if (_stateOfGrid)
            {
                ProductCellHolder viewHolder = (ProductCellHolder)holder;
                var layoutParams = viewHolder.ContainerCard.LayoutParameters;
                layoutParams.Width = _cardWidth;
                layoutParams.Height = _cardHeight;

                // The downloaded marker is set in both branches because holders are recycled
                // between downloaded and other items.
                if (_categoryItems[position].DownloadStatus != CommonUtils.DOWNLOAD_STATUS_DOWNLOADED)
                {
                    viewHolder.DownloadText.Visibility = ViewStates.Gone;
                }
                else
                {
                    viewHolder.DownloadText.Visibility = ViewStates.Visible;
                }

                HandleDownloadStatus(position, holder as ProductCellHolder);

                Utils.GetButtonStatus(_categoryItems[position], _context, viewHolder.Read,true,true);

                // For B2C, any label other than Details is replaced with the no-assignment label.
                if(viewHolder.Read.Text != "Details" && CommonUtils.GetInstance().IsB2C())
                {
                    viewHolder.Read.Text = CommonUtils.GetInstance().GetButtonStatusForNoAssignment(_categoryItems[position]);
                }
            }
            else
            {
                ListCellHolder viewHolder = (ListCellHolder)holder;
                if (_categoryItems[position].DownloadStatus != CommonUtils.DOWNLOAD_STATUS_DOWNLOADED)
                {
                    viewHolder.DownloadLayout.Visibility = ViewStates.Gone;
                }
                else
                {
                    viewHolder.DownloadLayout.Visibility = ViewStates.Visible;
                }
                
                string author = CommonUtils.GetInstance().FetchAuthorsname(_categoryItems[position].Contributors);
                SpannableString spannableString;
                // The key is matched ignoring case. Each index from AllIndexesOf gets a yellow
                // span of the key's length. ExclusiveExclusive keeps text inserted at either edge
                // of a match from being colored.
                if (searchKey != null && author.Contains(searchKey, StringComparison.OrdinalIgnoreCase))
                {
                    List<int> indexlist = CommonUtils.AllIndexesOf(author, searchKey);
                    spannableString = new SpannableString(author);
                    foreach (int index in indexlist)
                    {
                        int end = index + searchKey.Length;
                        spannableString.SetSpan(new BackgroundColorSpan(Color.Yellow), index, end, SpanTypes.ExclusiveExclusive);

                    }      
                        viewHolder.SubTitle.TextFormatted = spannableString;
                }
                else
                {
                    viewHolder.SubTitle.Text = author;
                }
                string description = _categoryItems[position].Description;

                if (!string.IsNullOrEmpty(description))
                {
                    viewHolder.Description.Visibility = ViewStates.Visible;
                    // HTML is reduced to plain text first, and tabs and line breaks become spaces,
                    // so match indexes are found in the same text that is shown. E.g. a converted
                    // "A\tB\r\n" becomes "A B  " and then "A B".
                    description = HtmlCompat.FromHtml(description).ToString();
                    description = Regex.Replace(description, @"\t|\n|\r", " ").Trim();
                    if (searchKey != null && !string.IsNullOrEmpty(description) && description.Contains(searchKey, StringComparison.OrdinalIgnoreCase))
                    {
                        List<int> indexlist = CommonUtils.AllIndexesOf(description, searchKey);
                        spannableString = new SpannableString(description);
                        foreach (int index in indexlist)
                        {
                            int end = index + searchKey.Length;
                            spannableString.SetSpan(new BackgroundColorSpan(Color.Yellow), index, end, SpanTypes.ExclusiveExclusive);

                        }
                        viewHolder.Description.TextFormatted = spannableString;
                    }
                    else
                    {
                        viewHolder.Description.Text = description;
                    }
                }
                else
                {
                    // The description is hidden when empty and shown again in the other branch, so
                    // recycled rows stay consistent.
                    viewHolder.Description.Visibility = ViewStates.Gone;
                }



                Utils.GetButtonStatus(_categoryItems[position], _context, viewHolder.Read, false, true);
                if (viewHolder.Read.Text != "Details" && CommonUtils.GetInstance().IsB2C())
                {
                    viewHolder.Read.Text = CommonUtils.GetInstance().GetButtonStatusForNoAssignment(_categoryItems[position]);
                }
            }
            // Fields that both cell types share are bound through this common base holder.
            BaseViewHolder holder1 = (BaseViewHolder)holder;

            // The image URL is sized by card width and height, so list rows request the grid card
            // size as well.
            var imageUrl = CommonUtils.GetInstance().GetImageUrl(_cardWidth, _cardHeight, _categoryItems[position].PreviewPath);
            var errorDrawable = _context.GetDrawable(Resource.Drawable.placeholder_item);
            // The same drawable covers loading, a failed load and a null URL.
            RequestOptions options = new RequestOptions();
            options.Error(errorDrawable);
            options.Placeholder(errorDrawable);
            options.Fallback(errorDrawable);

           Glide.With(_context).Load(imageUrl).Apply(options).Into(holder1.CoverArt);

            holder1.ItemType.SetImageResource(Resource.Drawable.ic_item_type);

            var name = _categoryItems[position].Name;
            // Titles are highlighted by the same rule as author and description.
            if (searchKey != null &&  name.Contains(searchKey, StringComparison.OrdinalIgnoreCase))
            {
                List<int> indexlist = CommonUtils.AllIndexesOf(name, searchKey);
                SpannableString spannableString = new SpannableString(name);
                foreach (int index in indexlist)
                {
                    int end = index + searchKey.Length;
                    spannableString.SetSpan(new BackgroundColorSpan(Color.Yellow), index, end, SpanTypes.ExclusiveExclusive);

                }
                holder1.Title.TextFormatted = spannableString;
            }
            else
            {
                holder1.Title.Text = name;
            }
            holder1.Completion.Progress = CommonUtils.GetInstance().GetReadPercentage(_categoryItems[position]);

            DateTimeOffset offset = DateTimeOffset.Now;
            // The banner shows only when AvailableAt is set and later than now; a null or past
            // value hides it.
            if (_categoryItems[position].AvailableAt != null && ((DateTimeOffset)_categoryItems[position].AvailableAt).CompareTo(offset) > 0)
            {
                holder1.Banner.Visibility = ViewStates.Visible;
            }
            else
            {
                holder1.Banner.Visibility = ViewStates.Gone;
            }

            HandleAttemptLimit(holder1, position);

            
        }

        public override RecyclerView.ViewHolder OnCreateViewHolder(ViewGroup parent, int viewType)
        {
            LayoutInflater inflater = LayoutInflater.From(parent.Context);
            // The layout depends only on _stateOfGrid, never on viewType, so every holder in one
            // adapter has the same type. This is what lets OnBindViewHolder cast without checking.
            if (_stateOfGrid)
            {
                return new ProductCellHolder(inflater.Inflate(Resource.Layout.item_view_grid_product, parent, false), OnClick);
            }
            else
            {
                return new ListCellHolder(inflater.Inflate(Resource.Layout.item_view_list_product, parent, false), OnClick);
            }
        }

        private void HandleAttemptLimit(BaseViewHolder viewHolder, int position)
        {
            // Both attempt views are hidden when OpenDetailsOrHideViewForItem returns true, when
            // logged out, for B2C, or when the item's business model is exactly "free".
            if (CommonUtils.GetInstance().OpenDetailsOrHideViewForItem(_categoryItems[position],false) || !App.isLoggedIn || CommonUtils.GetInstance().IsB2C() ||
               ((_categoryItems[position].Meta!= null) && (_categoryItems[position].Meta.BusinessModel != null)  && (_categoryItems[position].Meta.BusinessModel == "free"))) //if assigned business model is free
            {
                viewHolder.AttemptText.Visibility = ViewStates.Gone;
                viewHolder.Attempt.Visibility = ViewStates.Gone;
                return;
            }
                

            // Only items with ProductTypeId 2 and a relevant assignment go on to show the counter.
            var assignment = ZalnoFen.Helper.AssignmentHelper.GetRelevantAssignment(_categoryItems[position]);
            if(assignment == null || _categoryItems[position].ProductTypeId != 2)
            {
                viewHolder.Attempt.Visibility = ViewStates.Gone;
                return;
            }
            viewHolder.AttemptText.Visibility = ViewStates.Visible;
            viewHolder.Attempt.Visibility = ViewStates.Visible;
            // A LastAttempt of 0 is shown as 1: with a limit of 3, attempt 0 shows "1/3" and
            // attempt 2 shows "2/3". Red is used only when LastAttempt equals a non-zero limit, so
            // 3 of 3 is red, while 0 of 0 (shown "1/0") stays black.
            var lastAttempted = assignment.LastAttempt;
            if(lastAttempted == 0)
                lastAttempted = 1;
            viewHolder.Attempt.Text = lastAttempted + "/" + assignment.AttemptLimit;
            if (assignment.LastAttempt == assignment.AttemptLimit && assignment.AttemptLimit != 0)
            {
                viewHolder.Attempt.SetTextColor(Color.Red);
            }
            else
            {
                viewHolder.Attempt.SetTextColor(Color.Black);
            }
        }

        private void HandleDownloadStatus(int position, ProductCellHolder productCellHolder)
        {
            // Adapters built without the download flag, including the search variant, return here
            // and never touch the ProductCellHolder download views.
            if (!_enableDownloadStatus)
                return;

            var product = _categoryItems[position];
            var downloadStatus = _categoryItems[position].DownloadStatus;
            // Downloaded hides the whole status block. Queued shows the waiting indicator only.
            // Downloading and paused show the progress and the resume/pause button. Any other
            // status leaves the block as it was.
            switch (downloadStatus)
            {
                case CommonUtils.DOWNLOAD_STATUS_DOWNLOADED:
                    productCellHolder.DownloadStatusLayout.Visibility = ViewStates.Gone;
                    break;

                case CommonUtils.DOWNLOAD_STATUS_QUEUED:
                    productCellHolder.DownloadStatusLayout.Visibility = ViewStates.Visible;
                    // Both helpers take a hide flag, so false here shows the waiting text and
                    // image, and true hides the button and progress.
                    ShowOrHideWaitingState(false, productCellHolder);
                    ShowOrHideDownloadingStatus(true, productCellHolder);
                    break;
                case CommonUtils.DOWNLOAD_STATUS_DOWNLOADING:
                case CommonUtils.DOWNLOAD_STATUS_PAUSED:
                    productCellHolder.DownloadStatusLayout.Visibility = ViewStates.Visible;
                    ShowOrHideWaitingState(true, productCellHolder);
                    ShowOrHideDownloadingStatus(false, productCellHolder);
                    // The label is set to Pause first and overwritten only for paused items, so a
                    // recycled holder never keeps a stale Resume.
                    productCellHolder.ResumePause.Text = _context.Resources.GetString(Resource.String.btn_pause);
                    // Progress is read from the DB on every bind: a value of 42 sets the bar's
                    // progress to 42 and shows "42%".
                    int progress = DBService.GetDB().FetchDownloadProgress(product.ProductId);
                    productCellHolder.DownloadProgress.Progress = progress;
                    productCellHolder.DownloadProgressText.Text = progress.ToString() + "%";
                    if (downloadStatus == CommonUtils.DOWNLOAD_STATUS_PAUSED)
                    {
                        productCellHolder.ResumePause.Text = _context.Resources.GetString(Resource.String.btn_resume);
                    }
                    break;
            }

        }

        /// <summary>
        /// True sets both waiting views to Gone; false sets both to Visible.
        /// </summary>
        private void ShowOrHideWaitingState(bool hide, ProductCellHolder productCellHolder)
        {
            if (hide)
            {
                productCellHolder.WaitingText.Visibility = ViewStates.Gone;
                productCellHolder.WaitingImage.Visibility = ViewStates.Gone;
                return;
            }
            productCellHolder.WaitingText.Visibility = ViewStates.Visible;
            productCellHolder.WaitingImage.Visibility = ViewStates.Visible;
        }

        /// <summary>
        /// Keeps the resume/pause button and the progress container shown or hidden together.
        /// </summary>
        private void ShowOrHideDownloadingStatus(bool hide, ProductCellHolder productCellHolder)
        {
            if (hide)
            {
                productCellHolder.ResumePause.Visibility = ViewStates.Gone;
                productCellHolder.ProgressContainer.Visibility = ViewStates.Gone;
                return;
            }
            productCellHolder.ResumePause.Visibility = ViewStates.Visible;
            productCellHolder.ProgressContainer.Visibility = ViewStates.Visible;
        }
    }
}
