/*
 * Drives a RecyclerView shelf of assignment cards for one dashboard category, with an optional
 * header row at position 0 and an optional view-all row after the first five cards. The header
 * flag shifts every adapter position by one, so GetItemViewType, ItemCount and FetchAssignment all
 * read _titleEnabled and must agree on it. Callers change that flag through ToggleHeader,
 * ResetSectionData or UpdateHeaders. Clicks from all three holder types come back through OnClick,
 * which maps the position to an assignment and forwards it to the listener. Partial rebinds use
 * integer payloads: one reloads only the cover image, the other repopulates the whole card.
 */
using System;
using System.Collections.Generic;
using Android.Content;
using Android.Graphics;
using Android.Graphics.Drawables;
using Android.Views;
using AndroidX.Core.Content;
using AndroidX.RecyclerView.Widget;
using ZalnoFen;
using ZalnoFen.Enumerations;
using ZalnoFen.offline;
using ZalnoFen.Model;
using lorvora.Droid.Portal.ViewHolders;
using Com.Bumptech.Glide;
using Com.Bumptech.Glide.Request;

namespace lorvora.Droid.Portal.Adapters.Redesign
{
    
    public class AssignmentsListAdapter : RecyclerView.Adapter
    {
        /// <summary>
        /// Payload value that makes the payload-aware bind reload only a card's cover image;
        /// UpdateImageForVisibleCells sends it.
        /// </summary>
        public const int PAYLOAD_REFRESH_IMAGE = 1;
        /// <summary>
        /// Number of assignment cards shown before the view-all row; the header's See All link also
        /// appears only when the list holds more than this many.
        /// </summary>
        public const int MAX_SECTION_ITEMS = 5;
        /// <summary>
        /// Payload value that makes the payload-aware bind repopulate the whole card, not just its
        /// image.
        /// </summary>
        public const int PAYLOAD_REFRESH_FOR_COURSE_LAUNCH_EVENT = 2;

        List<Assignment> _assignments;
        Context _context;
        IShelfItemClickListener _eventHandler;
        /// <summary>
        /// Holds a colour resource id, not a resolved colour; ContextCompat.GetColor turns it into
        /// a colour when each card's wrapper is painted.
        /// </summary>
        int _colorId;
        string _title;
        /// <summary>
        /// When true, position 0 is the header and every assignment sits one position later.
        /// </summary>
        bool _titleEnabled;
        bool _enableViewAllItemType;
        DashCategories _category;
        /// <summary>
        /// Set when the adapter is attached; UpdateImageForVisibleCells needs it to find the
        /// visible range and does nothing while it is null.
        /// </summary>
        RecyclerView _recyclerView;

        public AssignmentsListAdapter(Context context,List<Assignment> assignments, IShelfItemClickListener listener, DashCategories category)
        {
            _context = context;
            _assignments = assignments;
            _eventHandler = listener;
            _category = category;
            
            // COURSES_FOR_NEXT_TEN gets the accent colour and the upcoming title; any other
            // category gets the tint colour and the completed title.
            _colorId = _category == DashCategories.COURSES_FOR_NEXT_TEN ? Resource.Color.accentColor : Resource.Color.tintColor;
            _title = _category == DashCategories.COURSES_FOR_NEXT_TEN ? _context.Resources.GetString(Resource.String.ksUpcomingTile) : _context.Resources.GetString(Resource.String.ksCompletedTile);
        }

        /// <summary>
        /// callback function defining the action to be taken on clicking the ShelfItem
        /// </summary>
        /// <param name="position"></param>
        /// <param name="viewType"></param>
        /// <param name="section"></param>
		private void OnClick(int position, int viewType, Object section)
		{
            //Give a signal to the dashboard that list view showall was clicked
            if (_eventHandler != null)
            {
                // A see-all click carries no assignment, so only the category and view type are
                // sent.
                if (viewType == ItemTypes.SEE_ALL)
                {
                    _eventHandler.OnShelfItemClicked(_category, viewType, null);
                }
                else
                {
                    var assignment = FetchAssignment(position);
                    // The click becomes a result-page launch when the holder already asked for
                    // one, or when OpenDetailsOrHideViewForItem returns true for the assignment.
                    if (viewType == ShelfItemClickListener.LAUCH_COURSE_RESULT_PAGE || CommonUtils.GetInstance().OpenDetailsOrHideViewForItem(assignment))
                    {
                        // Normalises the section to an int of at least zero: 3 stays 3, -2 becomes
                        // 0, and a non-int value becomes 0.
                        section = section is int ? ((int)section < 1 ? 0 : section) : 0;
                        _eventHandler.OnShelfItemClicked(assignment, ShelfItemClickListener.LAUCH_COURSE_RESULT_PAGE, section);
                    }
                    else
                    {
                        // Otherwise the holder's own view type and section pass through unchanged.
                        _eventHandler.OnShelfItemClicked(assignment, viewType, section);
                    }
                }
            }
        }

        /// <summary>
        /// fetches the assigment form data list depending on whether isTitleEnabled
        /// </summary>
        /// <param name="position"></param>
        /// <returns></returns>
        private Assignment FetchAssignment(int position) 
        {
            // With the header on, adapter position 1 maps to list index 0, so position 0 must not
            // reach this method in that case.
            if (!_titleEnabled) return _assignments[position];
            else return _assignments[position - 1];
        }

        /// <summary>
        /// call to enable or hide the function of header
        /// </summary>
        /// <param name="enabled"></param>
        public void ToggleHeader(bool enabled) 
        {
            // Only stores the flag; the caller must notify the RecyclerView itself, or positions
            // and the item count fall out of step with what is drawn.
            _titleEnabled = enabled;
        }

        /// <summary>
        /// call to enable the show all type
        /// </summary>
        /// <param name="enabled"></param>
        public void EnableViewAllItemType(bool enabled) 
        {
            _enableViewAllItemType = enabled;
        }

        /// <summary>
        /// resets the data to show a new data
        /// </summary>
        /// <param name="titleEnabled"></param>
        /// <param name="assignments"></param>
        public void ResetSectionData(List<Assignment> assignments, bool titleEnabled) 
        {
            _titleEnabled = titleEnabled;
            _assignments = assignments;
            // A full rebind follows because the header flag and the list may both change, which
            // shifts every position.
            NotifyDataSetChanged();
        }

        /// <summary>
        /// inserts new items alongside the already displayed content
        /// </summary>
        /// <param name="assignments"></param>
        /// <param name="startIndex"></param>
        /// <param name="count"></param>
		public void InsertItems(List<Assignment> assignments, int startIndex, int count)
		{
            _assignments = assignments;
            // The list is swapped wholesale and only the given range is announced, so the other
            // items must be unchanged; startIndex goes straight to NotifyItemRangeInserted and so
            // counts the header when one is shown.
            NotifyItemRangeInserted(startIndex, count);
		}

		/// <summary>
		/// updates the current headers when tile have cards even on dashboard refresh
		/// </summary>
		/// <param name="enableTitle"></param>
		public void UpdateHeaders(bool enableTitle) 
        {
            // Inserts only when the headers are disabled before
            if (!_titleEnabled && enableTitle) 
            {
                // Turning the header on adds a row at position 0 and pushes every card down by
                // one. In every other case row 0 is only rebound, which refreshes the header text
                // and See All link when a header exists. The flag is never turned off here.
                _titleEnabled = enableTitle;
                NotifyItemInserted(0);
            }
            else NotifyItemChanged(0);
        }

        /// <summary>
        /// returns the item type depending on the current position
        /// </summary>
        /// <param name="position"></param>
        /// <returns></returns>
        public override int GetItemViewType(int position)
        {
            if (_titleEnabled)
            {
                if (position == 0) return ItemTypes.HEADER;
                // With a header the view-all row is position 6 (header plus five cards). ItemCount
                // adds no separate row for it, so it takes a slot that would otherwise show an
                // assignment.
                if (_enableViewAllItemType && position == MAX_SECTION_ITEMS + 1) 
                    return ItemTypes.VIEW_ALL;
            }
            else
            {
                // Without a header the view-all row is position 5, right after cards 0 to 4.
                if (_enableViewAllItemType && position == MAX_SECTION_ITEMS) 
                    return ItemTypes.VIEW_ALL;
            }
            return ItemTypes.ASSIGNMENT_CARD;
        }

        public override int ItemCount
        {
            get
            {
                // One extra row for the header: eight assignments give nine rows with it and eight
                // without.
                return _titleEnabled ? _assignments.Count + 1 : _assignments.Count;
            }
        }

        /// <summary>
        /// Fills every field of a card; both the full bind and the launch-event payload use it, so
        /// after either the card shows current download status and attempts.
        /// </summary>
        private void PopulateAssignmentCards(AssignmentsCardHolder assignmentHolder, Assignment assignment)
        {
            assignmentHolder.Title.Text = assignment.ProductName;
            LoadImage(assignment, assignmentHolder);
            assignmentHolder.CompletionDate.Text = Utils.StringToDateFormat(_context, assignment.ActualEndAt);
            assignmentHolder.Instructor.Text = CommonUtils.GetInstance().GetInstructors(assignment);
            assignmentHolder.Score.Text = assignment.Score ?? "--";

            // Invisible rather than Gone keeps the download badge's space, so the card layout
            // stays the same whether or not the course is downloaded.
            if (DBService.GetDB().GetDownloadStatus(assignment.ProductId) == CommonUtils.DOWNLOAD_STATUS_DOWNLOADED)
                assignmentHolder.DownloadLayout.Visibility = ViewStates.Visible;
            else assignmentHolder.DownloadLayout.Visibility = ViewStates.Invisible;

            if (assignment.ProductStatus == null) assignmentHolder.Status.Visibility = ViewStates.Invisible;
            else
            {
                assignmentHolder.Status.Visibility = ViewStates.Visible;
                Utils.SetAssignmentResultAndTheme(assignment.ProductStatus, _context, assignmentHolder.Status, assignment, null);
            }

            // Runs before the attempt line, which branches on the Read button's text as it stands
            // after this call.
            Utils.GetButtonStatus(assignment, _context, assignmentHolder.Read, false, false);

            // When the button reads as attempted, the line shows used over limit: LastAttempt 2
            // and AttemptLimit 3 give "2/3" plus the attempts label. Otherwise it shows what is
            // left, here "1" plus the left label.
            if (assignmentHolder.Read.Text == _context.Resources.GetString(Resource.String.ksAttempsted)) assignmentHolder.Attempt.Text = assignment.LastAttempt + "/" + assignment.AttemptLimit + " " + _context.Resources.GetString(Resource.String.scAttemptsLog);
            else assignmentHolder.Attempt.Text = (assignment.AttemptLimit - assignment.LastAttempt) + " " + _context.Resources.GetString(Resource.String.lft);

            assignmentHolder.Wrapper.SetBackgroundColor(new Color(ContextCompat.GetColor(_context, _colorId)));
        }

        public override void OnBindViewHolder(RecyclerView.ViewHolder holder, int position)
        {
            try
            {
                // Branches on the holder's own view type, fixed when it was created, so each cast
                // matches the holder made in OnCreateViewHolder.
                switch ((int)holder.ItemViewType)
                {
                    case ItemTypes.HEADER:
                        var headerHolder = ((HeaderViewHolder)holder);
                        headerHolder.SectionTitle.Visibility = ViewStates.Visible;
                        headerHolder.SectionTitle.Text = _title;
                        // See All shows only when there are more assignments than cards shown:
                        // seven assignments give Visible, five give Gone.
                        headerHolder.SeeAll.Visibility = _assignments.Count > MAX_SECTION_ITEMS ? ViewStates.Visible : ViewStates.Gone;
                        break;
                    case ItemTypes.ASSIGNMENT_CARD:
                        var assignmentHolder = ((AssignmentsCardHolder)holder);
                        // FetchAssignment applies the header offset to the position.
                        var assignment = FetchAssignment(position);
                        PopulateAssignmentCards(assignmentHolder, assignment);
                        break;
                    case ItemTypes.VIEW_ALL:
                        ViewAllHolder viewAllHolder = (ViewAllHolder)holder;
                        var buttonName = _category == DashCategories.COURSES_FOR_NEXT_TEN ? _context.Resources.GetString(Resource.String.ksShowMoreUpcoming) : _context.Resources.GetString(Resource.String.ksShowMoreCompleted);
                        viewAllHolder.ViewAllButton.Text = buttonName;
                        break;
                }
            }
            catch (Exception exc) 
            {
                // Any exception during binding is only written to the console, so a failing row
                // stays partly bound instead of crashing the list.
                System.Console.WriteLine(exc.Message);
            }
        }

        public override RecyclerView.ViewHolder OnCreateViewHolder(ViewGroup parent, int viewType)
        {
            LayoutInflater inflater = LayoutInflater.From(parent.Context);
            switch (viewType)
            {
                case ItemTypes.HEADER:
                    return new HeaderViewHolder(inflater.Inflate(Resource.Layout.redesign_course_list_header, parent, false), OnClick);
                case ItemTypes.ASSIGNMENT_CARD:
                    return new AssignmentsCardHolder(inflater.Inflate(Resource.Layout.redesign_card_shelf_mycourse, parent, false), OnClick);
                case ItemTypes.VIEW_ALL:
                    return new ViewAllHolder(inflater.Inflate(Resource.Layout.redesign_card_view_all, parent, false), OnClick);
                default:
                    // An unknown view type yields null.
                    return null;
            }
        }

        public override void OnAttachedToRecyclerView(RecyclerView recyclerView)
        {
            base.OnAttachedToRecyclerView(recyclerView);
            _recyclerView = recyclerView;
        }

        /// <summary>
        /// load image using Glide for the assignment
        /// </summary>
        /// <param name="assignment"></param>
        /// <param name="listHolder"></param>
        private void LoadImage(Assignment assignment, AssignmentsCardHolder listHolder)
        {
            // The same default drawable stands in while loading, on a load error and when the URL
            // is null.
            Drawable defaultImg = _context.GetDrawable(Resource.Drawable.icon_course_default);
            RequestOptions requestOptions = new RequestOptions();
            requestOptions.Error(defaultImg);
            requestOptions.Placeholder(defaultImg);
            requestOptions.Fallback(defaultImg);

            // The URL is built from the card image's size in pixels, read from dimension
            // resources, and the product id.
            var imageUrl = CommonUtils.GetInstance().GetImageUrl(_context.Resources.GetDimension(Resource.Dimension.shelf_card_iamge_dimens_width),
                        _context.Resources.GetDimension(Resource.Dimension.shelf_card_iamge_dimens_height),
                        null, assignment.ProductId);
            Glide.With(_context).Load(imageUrl).Apply(requestOptions).Into(listHolder.CoverArt);
        }

        /// <summary>
        /// refreses all the visible image cells
        /// </summary>
		public void UpdateImageForVisibleCells()
		{
            if (_recyclerView != null && _assignments != null)
            {
                // Assumes a LinearLayoutManager. The range runs from the first to the last visible
                // position inclusive, so positions 2 to 5 give a count of 4.
                var llManager = (LinearLayoutManager)_recyclerView.GetLayoutManager();
                int firstVisibleCell = llManager.FindFirstVisibleItemPosition();
                int lastVisibleCell = llManager.FindLastVisibleItemPosition();
                NotifyItemRangeChanged(firstVisibleCell, (lastVisibleCell - firstVisibleCell + 1), PAYLOAD_REFRESH_IMAGE);
            }
        }

        /// <summary>
        /// refreshing for the cell which was clicked right away to mark it as launched.
        /// </summary>
        /// <param name="holder"></param>
        /// <param name="position"></param>
        /// <param name="payloads"></param>
        public override void OnBindViewHolder(RecyclerView.ViewHolder holder, int position, IList<Java.Lang.Object> payloads)
        {
            // Empty payloads mean a full rebind, done by the two-argument overload.
            if(payloads.Count > 0)
            {
                // Payloads aimed at header or view-all rows are ignored. Only the first payload is
                // read, parsed from its string form.
                if(holder is AssignmentsCardHolder) 
                {
                    if(int.Parse(payloads[0].ToString()) == PAYLOAD_REFRESH_IMAGE)
                    {
                        var listHolder = (AssignmentsCardHolder)holder;
                        var catalog = FetchAssignment(position);
                        LoadImage(catalog, listHolder);
                    }
                    else if (int.Parse(payloads[0].ToString()) == PAYLOAD_REFRESH_FOR_COURSE_LAUNCH_EVENT)
                    {
                        var assignmentHolder = (AssignmentsCardHolder)holder;
                        var assignment = FetchAssignment(position);
                        PopulateAssignmentCards(assignmentHolder, assignment);
                    }
                }
            }
            else {
                OnBindViewHolder(holder, position);
            }
        }

        /// <summary>
        /// Lets callers check whether positions are currently offset by the header.
        /// </summary>
        public bool GetTitleEnabledStatus()
        {
            return _titleEnabled;
        }
    }

}
