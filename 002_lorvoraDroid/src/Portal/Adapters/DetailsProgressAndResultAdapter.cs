/*
 * Shows an assignment's course results as an expandable list: one header row per
 * course-specification entry, plus at most one detail row directly under the selected header. Row
 * positions are worked out from two shared fields, _isExpand and _selectedHeader; GetItemViewType,
 * ItemCount and both bind methods all read them, and OnClick changes them. On each header tap
 * OnClick updates those fields and sends the matching insert, remove and change notifications,
 * with an int payload that flips the header's arrow. Certificate buttons in a detail row pass
 * action codes 1 or 2 back through OnClick to the download callback's getPdf. The detail row's
 * layout and holder depend on whether the assignment is a training program, a webinar or
 * classroom, or neither.
 */
using System;
using System.Collections.Generic;
using Android.App;
using Android.Content;
using Android.Runtime;
using Android.Views;
using Android.Widget;
using System.Net.NetworkInformation;
using AndroidX.RecyclerView.Widget;
using Android.Graphics;
using ZalnoFen.Helper;
using ZalnoFen.Model.Coursedetails;
using lorvora.Droid.Portal.Adapters.Reports;
using Realms;
using ZalnoFen.Model;
using lorvora.Droid.Helpers;
using lorvora.Droid.Portal.Fragments;
using ZalnoFen.Enumerations;
using ZalnoFen.offline;
using AndroidX.Core.Content;
using ZalnoFen.Model.Home;

namespace lorvora.Droid.Portal.Adapters
{
    /// <summary>
    /// Row model: adapter positions 0.._selectedHeader are headers, _selectedHeader + 1 is the
    /// detail row when _isExpand is set, and later headers are shifted down by one. With 3 headers
    /// and header 1 open, the rows are H0, H1, detail, H2.
    /// </summary>
    class DetailsProgressAndResultAdapter : RecyclerView.Adapter
    {
        /// <summary>
        /// These two values are used as view types, as notify payloads and as item counts
        /// (EXPANDED_STYLE = 1 row inserted or removed). Changing them would break all three uses.
        /// </summary>
        private const int COLLAPSED_STYLE = 0;
        private const int EXPANDED_STYLE = 1;
        private int _headerCount;
        /// <summary>
        /// Starts true and _selectedHeader starts at 0, so the first header is shown open with its
        /// detail row on first display.
        /// </summary>
        private bool _isExpand= true;
        private bool _isWebinarOrClassroom;
        private bool _isTrainingProgram;
        private CourseResultData _courseResultData;
        private ZalnoFen.IShelfItemClickListener _clickListener;
        /// <summary>
        /// Index into courseSpecification of the open header. -1 means none is open.
        /// </summary>
        private int _selectedHeader;
        private Assignment _assignment;
        Context _context;
        private int _currentposition;
        private Icallback _downloadProgressListner;
        /// <summary>
        /// Replaced with a new helper on every bind of an attempt-based detail row.
        /// </summary>
        private SnapHelperOneByOne _LinearSnapHelper;
        private Product _product;
        /// <summary>
        /// Reads courseSpecification.Count at once, so the list must be non-null here. _headerCount
        /// is a snapshot and does not follow later changes to the list.
        /// </summary>
        public DetailsProgressAndResultAdapter(Context context,CourseResultData courseResultData,ZalnoFen.IShelfItemClickListener clickListener,Assignment assignment,Icallback downloadProgressListner,Product product)
        {
            _context = context;
            _product = product;
            _courseResultData = courseResultData;
            _clickListener = clickListener;
            _assignment = assignment;
            // Only one of the two flags can be set. The product-type name is compared without
            // regard to case. When neither flag is set, the detail row uses the attempt-based
            // layout.
            if (_assignment.ProductType.Equals(ZalnoFen.Enumerations.ProductType.trainingProgram.ToString(), StringComparison.OrdinalIgnoreCase))
            {
                _isTrainingProgram = true;
            }
            else
            {
                // Any one of the four checks is enough to pick the webinar/classroom detail layout
                // (view type 1001).
                _isWebinarOrClassroom = (ZalnoFen.CommonUtils.GetInstance().isWebinar(_product) || ZalnoFen.CommonUtils.GetInstance().isPhysicalClassroom(_assignment) || ZalnoFen.CommonUtils.GetInstance().isVirtualClassroom(_assignment) || ZalnoFen.CommonUtils.GetInstance().isClassroom(_product));
            }
            _headerCount = courseResultData.courseSpecification.Count;
            _downloadProgressListner = downloadProgressListner;
            
        }

        public override int ItemCount => NoOfItems();

        /// <summary>
        /// The range test matches only position == _selectedHeader + 1, the single detail row.
        /// Every other position is a header.
        /// </summary>
        public override int GetItemViewType(int position)
        {
            if (_isExpand)
            {
                if (position > _selectedHeader && position <= (_selectedHeader + 1))
                {
                    if (_isWebinarOrClassroom)
                    {
                        // 1001 and 1002 are extra detail view types; OnCreateViewHolder maps them
                        // to the webinar/classroom and training-program layouts.
                        return 1001;
                    }
                    if (_isTrainingProgram)
                    {
                        return 1002;
                    }
                    return EXPANDED_STYLE;
                }
                else
                {
                    return COLLAPSED_STYLE;
                }
            }
            else
            {
                return COLLAPSED_STYLE;
            }
        }

        /// <summary>
        /// Returns 0 for a null or empty list. Otherwise the count is the headers plus one when a
        /// detail row is open.
        /// </summary>
        int NoOfItems()
        {
            if (_courseResultData.courseSpecification != null && _courseResultData.courseSpecification.Count > 0)
            {
                if (_isExpand)
                {
                    return _headerCount + 1;   // Added 1 for the one row of data that expands
                }
                else
                {
                    return _headerCount;
                }
            }

            return 0;
        }
        /// <summary>
        /// type 0 comes from a header tap and type 1 from a certificate button. position is the
        /// tapped holder's LayoutPosition. adapterposition carries the button code (1 view, 2
        /// share) or another value that is forwarded to the shelf listener.
        /// </summary>
        void OnClick(int type, int position,int adapterposition)
        {
            if (type == COLLAPSED_STYLE)
            {
                if (_isExpand == false)
                {
                    _isExpand = true;
                    _selectedHeader = position;
                    // The EXPANDED_STYLE payload makes the partial bind show the up arrow without
                    // rebinding the whole header. The insert call then adds one row (count =
                    // EXPANDED_STYLE) below it.
                    NotifyItemChanged(_selectedHeader, EXPANDED_STYLE);
                    NotifyItemRangeInserted(_selectedHeader + 1, EXPANDED_STYLE);
                }
                else
                {
                    // Closes the current detail row first: arrow down, then remove the row.
                    // _isExpand is cleared before the removal only when the tapped header is the
                    // open one, so ItemCount stays in step with the removed row.
                    int previouslySelectedHeader = _selectedHeader;
                    NotifyItemChanged(previouslySelectedHeader, COLLAPSED_STYLE);
                    if (position == _selectedHeader)
                    {
                        _isExpand = false;
                    }
                    NotifyItemRangeRemoved(_selectedHeader + 1, EXPANDED_STYLE);

                    if (position != _selectedHeader)
                    {
                        // Removing the detail row moves headers below it up by one. Example: rows
                        // H0, H1, detail, H2, H3 with header 1 open; tapping H3 at position 4
                        // gives _selectedHeader 3 after the removal, and the new detail row goes
                        // in at 4.
                        if (position > _selectedHeader)
                        {
                            _selectedHeader = position - 1;
                        }
                        else
                        {
                            _selectedHeader = position;
                        }

                        NotifyItemChanged(_selectedHeader, EXPANDED_STYLE);
                        NotifyItemRangeInserted(_selectedHeader + 1, EXPANDED_STYLE);

                    }
                    else
                    {
                        // Tapping the open header again leaves no detail row and no selection.
                        _selectedHeader = -1;
                    }

                }
            }
            else
            {
                // Certificate buttons: the entry index is found from the detail row's position.
                // The detail row sits at _selectedHeader + 1, so position - 1 gives the selected
                // entry. 1 or 2 is passed on to getPdf as the action.
                if(adapterposition==1 || adapterposition ==2)
                {
                   if(_selectedHeader == -1)
                    {
                        _downloadProgressListner.getPdf(_courseResultData.courseSpecification[position].CertificateId, adapterposition, "");
                    }
                    else
                    {
                        if(_selectedHeader >= position)
                        {
                            _downloadProgressListner.getPdf(_courseResultData.courseSpecification[position].CertificateId, adapterposition, "");
                        }
                        else
                        {
                            _currentposition = position - 1;
                            _downloadProgressListner.getPdf(_courseResultData.courseSpecification[_currentposition].CertificateId, adapterposition, "");
                        }
                       
                    }
                                        
                }
                else
                {
                    if (_clickListener != null)
                    {
                        // 1002 opens the assignment's training program. Any other value is taken
                        // as an adapter position and turned into an attempt index of the selected
                        // entry, e.g. _selectedHeader 2 and value 5 give attempt 2.
                        if (adapterposition == 1002)
                        {
                            _clickListener.OnShelfItemClicked(_assignment.TrainingProgramId, 1002,null);
                        }
                        else
                        {
                            var pos = adapterposition - _selectedHeader-1;
                            _clickListener.OnShelfItemClicked(_courseResultData.courseSpecification[_selectedHeader].Attempts[pos].CurrentAttempt,12, _courseResultData.courseSpecification[_selectedHeader].Id);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// A non-empty payload list comes from the NotifyItemChanged calls in OnClick, which target
        /// header rows only. So the holder is cast to a header and only the first payload's int is
        /// read to set the arrow.
        /// </summary>
        public override void OnBindViewHolder(RecyclerView.ViewHolder holder, int position, IList<Java.Lang.Object> payloads)
        {
            if (payloads.Count > 0)
            {
                ResultHeaderViewHolder partialView = (ResultHeaderViewHolder)holder;
                if (int.Parse(payloads[0].ToString()) == EXPANDED_STYLE)
                {
                    partialView.ExpadownButton.SetImageResource(Resource.Drawable.arrow_up);
                }
                else if (int.Parse(payloads[0].ToString()) == COLLAPSED_STYLE)
                {
                    partialView.ExpadownButton.SetImageResource(Resource.Drawable.arrow_down);
                }
                return;
            }
            else
            {
                // With no payload the full bind runs.
                OnBindViewHolder(holder, position);
            }
        }

        /// <summary>
        /// Casts each holder by its view type, so the holder types made in OnCreateViewHolder must
        /// match GetItemViewType.
        /// </summary>
        public override void OnBindViewHolder(RecyclerView.ViewHolder holder, int position)
        {
            switch (holder.ItemViewType)
            {
                case COLLAPSED_STYLE:
                    {
                        var _resultHeaderHolder = (ResultHeaderViewHolder)holder;
                        // Turns an adapter position into a header index by skipping the open
                        // detail row. Example: with header 1 open, position 3 gives pos 2.
                        var pos = 0;
                        if (_isExpand == false)
                        {
                            pos = position;
                        }
                        else
                        {
                            if (position <= _selectedHeader)
                            {
                                pos = position;
                            }
                            else
                            {
                                pos = position - 1;
                            }
                        }
                        // The status comes from the open entry (_selectedHeader), not from pos,
                        // and is set only for training programs. With no selection the status view
                        // is not touched.
                        var resultItem = (_courseResultData.courseSpecification == null || _courseResultData.courseSpecification.Count == 0 || _selectedHeader == -1) ? null : _courseResultData.courseSpecification[_selectedHeader];
                        if (_isTrainingProgram && resultItem != null)
                        {
                            Utils.SetAssignmentResultAndTheme(resultItem.Status, _context, _resultHeaderHolder.Status, _assignment);

                        }
                        // Headers are numbered counting down. For example, with 3 headers, header 0
                        // reads "Assignment 3". The open detail row is not counted.
                        _resultHeaderHolder.AssignmentTitle.Text = "Assignment " + (_headerCount - pos).ToString() + " :";

                        // With a single header the expand arrow is hidden.
                        if (_headerCount == 1)
                        {
                            _resultHeaderHolder.ExpadownButton.Visibility = ViewStates.Gone;
                        }
                        break;
                    }

                case EXPANDED_STYLE:
                    {
                        var _resultDataHolder = (ResultDataViewHolder)holder;
                        var _courseData = _courseResultData.courseSpecification[_selectedHeader];
                        // The detail row is only at _selectedHeader + 1, so this index is always
                        // 0, the first attempt. The open entry must have at least one attempt.
                        var item = _courseResultData.courseSpecification[_selectedHeader].Attempts[position - _selectedHeader - 1];
                        if (_courseResultData != null)
                        {
                            // Certificate view/share buttons are shown only when the entry has a
                            // certificate id. Both visibility states are set because holders are
                            // reused.
                            if (_courseData.CertificateId == 0)
                            {
                                _resultDataHolder.viewShareLinearLayout.Visibility = ViewStates.Gone;
                            }
                            else
                            {
                                _resultDataHolder.viewShareLinearLayout.Visibility = ViewStates.Visible;
                            }
                            // An ActualCredit of -1 shows " --" instead of a points value.
                            _resultDataHolder.Credit.Text = (_courseData.ActualCredit == -1) ? " --" : " " + _courseData.ActualCredit.ToString() + " Points";
                            // Shows attempts used against the limit, e.g. " 2 / 3".
                            _resultDataHolder.Attempt.Text = " " + _courseData.Attempts.Count.ToString() + " / " + _courseData.AttemptLimit.ToString();

                            _resultDataHolder.StartDate.Text = " " + Utils.StringToDateFormat(_context, _courseData.StartDate);
                            _resultDataHolder.EndDate.Text = " " + Utils.StringToDateFormat(_context, _courseData.EndDate);
                            // Pass score comes from the first attempt, not from the entry.
                            _resultDataHolder.PassScore.Text = (item.PassScore == null) ? "-- " : " " + item.PassScore.ToString() + "%";
                            _resultDataHolder.BestScore.Text = " " + ZalnoFen.CommonUtils.GetInstance().FetchBestScore(_courseData);

                            // Two horizontal lists stay in sync: a strip of attempts and a paged
                            // list of attempt details that snaps one page at a time.
                            _resultDataHolder.Attempetlist.SetLayoutManager(new LinearLayoutManager(_context, LinearLayoutManager.Horizontal, false));
                            AssignmentsAttemptsAdapter _attempAdapter = new AssignmentsAttemptsAdapter(_context, _courseData.Attempts, _selectedHeader);
                            _resultDataHolder.Attempetlist.SetAdapter(_attempAdapter);

                            _resultDataHolder.AttemptDetailsList.SetLayoutManager(new LinearLayoutManager(_context, LinearLayoutManager.Horizontal, false));
                            _LinearSnapHelper = new SnapHelperOneByOne();
                            _resultDataHolder.AttemptDetailsList.SetOnFlingListener(null); // Required to attach the _LinearSnapHelper to RecyclerView otherwise it will give you an exception
                            _LinearSnapHelper.AttachToRecyclerView(_resultDataHolder.AttemptDetailsList);

                            AssignmentProgressDetailAdapter _resultprogressadapter = new AssignmentProgressDetailAdapter(_context, _courseData, item, _clickListener, _assignment);
                            _resultDataHolder.AttemptDetailsList.SetAdapter(_resultprogressadapter);

                            // When the detail list settles on a page, the strip highlights the
                            // same attempt index.
                            _LinearSnapHelper.OnScrollComplete = delegate (int pos)
                            {
                                _attempAdapter.SetSelectionIndex(pos);
                            };
                            // Tapping an attempt in the strip switches the detail adapter to that
                            // attempt and scrolls the strip to it.
                            _attempAdapter.OnItemClick = delegate (int pos)
                            {
                                _resultprogressadapter.setAttempt(_courseData.Attempts[pos]);
                                _resultDataHolder.Attempetlist.ScrollToPosition(pos);
                            };

                            // Reset to hidden first because holders are reused. Each row is shown
                            // again only when its id is positive and its name is non-empty.
                            _resultDataHolder.TrainingProgramView.Visibility = ViewStates.Gone;
                            _resultDataHolder.TrainingPlanView.Visibility = ViewStates.Gone;

                            if (_courseData.TrainingProgramId > 0 && !string.IsNullOrEmpty(_courseData.TrainingProgramName))
                            {
                                _resultDataHolder.TrainingProgramView.Visibility = ViewStates.Visible;
                                _resultDataHolder.TrainingProgram.Text = " " + _courseData.TrainingProgramName;
                            }
                            if (_courseData.TrainingPlanId > 0 && !string.IsNullOrEmpty(_courseData.TrainingPlanName))
                            {
                                _resultDataHolder.TrainingPlanView.Visibility = ViewStates.Visible;
                                _resultDataHolder.TrainingPlan.Text = " " + _courseData.TrainingPlanName;
                            }
                        }

                        break;
                    }
                case 1001:
                    {
                        var _resultDataHolder = (ResultDataViewHolderWebinarClassroom)holder;
                        var item = _courseResultData.courseSpecification[_selectedHeader];
                        if (_courseResultData != null)
                        {
                            // Certificate buttons are hidden, then set again from CertificateId,
                            // as in the attempt-based row.
                            _resultDataHolder.viewShareLinearLayout.Visibility = ViewStates.Gone;
                            if (item.CertificateId == 0)
                            {
                                _resultDataHolder.viewShareLinearLayout.Visibility = ViewStates.Gone;
                            }
                            else
                            {
                                _resultDataHolder.viewShareLinearLayout.Visibility = ViewStates.Visible;
                            }

                            _resultDataHolder.Credit.Text = (item.ActualCredit == -1) ? " --" : " " + item.ActualCredit.ToString() + " Points";
                            
                            Utils.SetAssignmentResultAndTheme(item.Status, _context, _resultDataHolder.status, _assignment);
                            _resultDataHolder.StartDate.Text = " " + Utils.StringToDateFormat(_context, item.StartDate);
                            // The end-date field shows the result of findDifference on the start
                            // and end values, not a formatted end date.
                            _resultDataHolder.EndDate.Text = ZalnoFen.CommonUtils.GetInstance().findDifference(item.StartDate, item.EndDate);


                            _resultDataHolder.TrainingProgramView.Visibility = ViewStates.Gone;
                            _resultDataHolder.TrainingPlanView.Visibility = ViewStates.Gone;

                            if (item.TrainingProgramId > 0 && !string.IsNullOrEmpty(item.TrainingProgramName))
                            {
                                _resultDataHolder.TrainingProgramView.Visibility = ViewStates.Visible;
                                _resultDataHolder.TrainingProgram.Text = " " + item.TrainingProgramName;
                            }
                            if (item.TrainingPlanId > 0 && !string.IsNullOrEmpty(item.TrainingPlanName))
                            {
                                _resultDataHolder.TrainingPlanView.Visibility = ViewStates.Visible;
                                _resultDataHolder.TrainingPlan.Text = " " + item.TrainingPlanName;
                            }
                            _resultDataHolder.PretestScore.Text = " " + item.PreTestScore;
                            _resultDataHolder.PosttestScore.Text = " " + item.PostTestScore;


                        }


                        break;
                    }
                case 1002:
                    {
                        var _resultDataHolder = (ResultDataViewHolderTrainingProgram)holder;
                        // The entry is null only when the list is empty. In that case only the
                        // certificate buttons are hidden.
                        var item = (_courseResultData.courseSpecification == null || _courseResultData.courseSpecification.Count == 0) ? null : _courseResultData.courseSpecification[_selectedHeader];
                        _resultDataHolder.viewShareLinearLayout.Visibility = ViewStates.Gone;
                        if (item != null)
                        {
                            _resultDataHolder.viewShareLinearLayout.Visibility = ViewStates.Gone;
                            if (item.CertificateId == 0)
                            {
                                _resultDataHolder.viewShareLinearLayout.Visibility = ViewStates.Gone;
                            }
                            else
                            {
                                _resultDataHolder.viewShareLinearLayout.Visibility = ViewStates.Visible;
                            }


                            _resultDataHolder.StartDate.Text = Utils.StringToDateTimeFormat(_context,item.StartDate.ToString());
                            _resultDataHolder.EndDate.Text = Utils.StringToDateTimeFormat(_context,item.EndDate.ToString());
                            // Exact string comparison with the COMPLETED name picks the
                            // iconSuccessRed colour; any other status uses colorJallazoBlack.
                            if(_assignment.ProductStatus== CourseStatus.COMPLETED.ToString())
                            {
                                _resultDataHolder.completedCoursesStatus.SetTextColor(new Android.Graphics.Color(ContextCompat.GetColor(_context, Resource.Color.iconSuccessRed)));
                            }
                            else
                            {
                                _resultDataHolder.completedCoursesStatus.SetTextColor(new Android.Graphics.Color(ContextCompat.GetColor(_context, Resource.Color.colorJallazoBlack)));
                            }

                            _resultDataHolder.Credit.Text = (item !=null)? (item.ActualCredit == -1) ? "--" : item.ActualCredit.ToString() + " Points" : "--";

                            AssignmentHelper.GetRelevantAssignment(DBService.GetDB().GetProduct(_assignment.TrainingProgramId));
                            // The completed-courses text is the combinedStatus from
                            // GetTPCourseStatusMessageB2B for the entry's training program and
                            // session name.
                            _resultDataHolder.completedCoursesStatus.Text = Utils.GetTPCourseStatusMessageB2B(_context,item.TrainingProgramId, item.SessionName).combinedStatus;

                            // The plan name is written only when the plan id is positive and the
                            // name is non-empty.
                            if (item.TrainingPlanId > 0 && !string.IsNullOrEmpty(item.TrainingPlanName))
                            {
                                _resultDataHolder.TrainingPlan.Text = item.TrainingPlanName;
                            }
                        }




                        break;
                    }
            }

        }

        /// <summary>
        /// Each of the four view types gets its own layout and holder, and every holder sends its
        /// clicks to OnClick. An unknown type returns null.
        /// </summary>
        public override RecyclerView.ViewHolder OnCreateViewHolder(ViewGroup parent, int viewType)
        {
            RecyclerView.ViewHolder viewholder = null;
            LayoutInflater itemView = LayoutInflater.From(parent.Context);

            switch (viewType)
            {
                case 1001:
                    viewholder = new ResultDataViewHolderWebinarClassroom(itemView.Inflate(Resource.Layout.c_webinar_classroom_summary_content, parent, false), OnClick);
                    break;
                case 1002:
                    viewholder = new ResultDataViewHolderTrainingProgram(itemView.Inflate(Resource.Layout.c_training_program_summary_content, parent, false), OnClick);
                    break;
                case EXPANDED_STYLE:
                    viewholder = new ResultDataViewHolder(itemView.Inflate(Resource.Layout.header_expandable_content_item, parent, false), OnClick);
                    break;
                case COLLAPSED_STYLE:
                    viewholder = new ResultHeaderViewHolder(itemView.Inflate(Resource.Layout.header_expandable_item, parent, false), OnClick);
                    break;
            }
            return viewholder;
        }

    }

    public class ResultHeaderViewHolder : RecyclerView.ViewHolder
    {
        public TextView AssignmentTitle { get; set; }
        public TextView Status { get; set; }
        public ImageView ExpadownButton { get; set; }
        public LinearLayout linearlayoutheader { get; set; }
     
        /// <summary>
        /// Status is looked up here but set only by the collapsed-row bind for training programs.
        /// </summary>
        public ResultHeaderViewHolder(View item, Action<int, int, int> listener) : base(item)
        {
            Status = item.FindViewById<TextView>(Resource.Id.textViewitem_result_status_title);
            AssignmentTitle = item.FindViewById<TextView>(Resource.Id.textViewitem_result_assignment_title);
            ExpadownButton = item.FindViewById<ImageView>(Resource.Id.imageViewitem_attempt_expand_down);
            linearlayoutheader = item.FindViewById<LinearLayout>(Resource.Id.linearLayoutsection_item_attempt_header);

            // A tap anywhere on the header row reports type 0 with the row's LayoutPosition, which
            // OnClick treats as a toggle.
            linearlayoutheader.Click += (sender, e) => listener(0, LayoutPosition, 0);
        }
    }

    public class ResultDataViewHolder : RecyclerView.ViewHolder
    {
        public TextView Attempt { get; set; }
        public TextView StartDate { get; set; }
        public TextView TrainingProgram { get; set; }
        public TextView TrainingPlan { get; set; }
        public TextView Duration { get; set; }
        public TextView Credit { get; set; }
        public TextView EndDate { get; set; }
        public TextView PassScore { get; set; }
        public TextView BestScore { get; set; }
        public View TrainingProgramView { get; set; }
        public View TrainingPlanView { get; set; }
        public View DurationLayout { get; set; }
        public View AttemptLayout { get; set; }
        public View PassScoreLayout { get; set; }
        public View BestScoreLayout { get; set; }
        public RecyclerView Attempetlist { get; set; }
        public RecyclerView AttemptDetailsList { get; set; }
        public LinearLayout viewShareLinearLayout { get; set; }
        public  Button creditView { get; set; }
        public Button creditShare { get; set; }
        /// <summary>
        /// Holder for the attempt-based detail row, with two nested lists for attempts and attempt
        /// details.
        /// </summary>
        public ResultDataViewHolder(View item,Action<int, int,int> listener) :base(item)
        {
           
            Attempt = item.FindViewById<TextView>(Resource.Id.textViewitem_content_attempt_value);
            StartDate = item.FindViewById<TextView>(Resource.Id.textViewitem_content_start_date_value);
            Duration = item.FindViewById<TextView>(Resource.Id.textViewitem_content_duration_value);
            Credit = item.FindViewById<TextView>(Resource.Id.textViewitem_content_credit_value);
            PassScore = item.FindViewById<TextView>(Resource.Id.textViewitem_content_pass_score_value);
            BestScore = item.FindViewById<TextView>(Resource.Id.textViewitem_content_best_score_value);
            EndDate = item.FindViewById<TextView>(Resource.Id.textViewitem_content_duration_end_date_value);

            Attempetlist = item.FindViewById<RecyclerView>(Resource.Id.recyclerView_content_assignment_attempt_list);
            AttemptDetailsList = item.FindViewById<RecyclerView>(Resource.Id.recyclerView_content_assignment_attempt_details_list);

            TrainingProgram = item.FindViewById<TextView>(Resource.Id.textViewitem_content_tp_value);
            TrainingPlan = item.FindViewById<TextView>(Resource.Id.textViewitem_content_tpp_value);

            TrainingProgramView = item.FindViewById<View>(Resource.Id.viewitem_result_summary_tp);
            TrainingPlanView = item.FindViewById<View>(Resource.Id.viewitem_content_tp);
            DurationLayout = item.FindViewById<View>(Resource.Id.include7);
            AttemptLayout = item.FindViewById<View>(Resource.Id.viewitem_content_attempts);
            PassScoreLayout = item.FindViewById<View>(Resource.Id.viewitem_content_pass_score);
            BestScoreLayout = item.FindViewById<View>(Resource.Id.viewitem_content_best_score);
            creditView = item.FindViewById<Button>(Resource.Id.button_view_certf);
            creditShare = item.FindViewById<Button>(Resource.Id.button_share_certf);
            viewShareLinearLayout = item.FindViewById<LinearLayout>(Resource.Id.linearLayoutitem_result_certf_view_share);

            // Type 1 marks a certificate action; the third argument (1 view, 2 share) becomes the
            // action that OnClick passes to getPdf.
            creditView.Click += (sender, e) => listener(1, LayoutPosition,1);
            creditShare.Click += (sender, e) => listener(1, LayoutPosition, 2);

        }
    }


    public class ResultDataViewHolderWebinarClassroom : RecyclerView.ViewHolder
    {
      
        public TextView StartDate { get; set; }
        public TextView TrainingProgram { get; set; }
        public TextView TrainingPlan { get; set; }
        public TextView status { get; set; }
        public TextView Credit { get; set; }
        public TextView EndDate { get; set; }
        public TextView PretestScore { get; set; }
        public TextView PosttestScore { get; set; }

        public LinearLayout viewShareLinearLayout { get; set; }
        public Button creditView { get; set; }
        public Button creditShare { get; set; }
        public View TrainingProgramView { get; set; }
        public View TrainingPlanView { get; set; }
        /// <summary>
        /// Holder for the webinar/classroom detail row (view type 1001), with status, pre/post-test
        /// scores and the same certificate buttons.
        /// </summary>
        public ResultDataViewHolderWebinarClassroom(View item, Action<int, int, int> listener) : base(item)
        {
            status = item.FindViewById<TextView>(Resource.Id.textViewitem_webinar_classr_status);

            TrainingProgram = item.FindViewById<TextView>(Resource.Id.textViewitem_content_tp_value);
            TrainingPlan = item.FindViewById<TextView>(Resource.Id.textViewitem_content_tpp_value);

            StartDate = item.FindViewById<TextView>(Resource.Id.textViewitem_content_start_date_value);
            Credit = item.FindViewById<TextView>(Resource.Id.textViewitem_content_credit_value);
            EndDate = item.FindViewById<TextView>(Resource.Id.textViewitem_content_duration_end_date_value);


            creditView = item.FindViewById<Button>(Resource.Id.button_view_certf);
            creditShare = item.FindViewById<Button>(Resource.Id.button_share_certf);
            viewShareLinearLayout = item.FindViewById<LinearLayout>(Resource.Id.linearLayoutitem_result_certf_view_share);

            // Same codes as the attempt-based row, so OnClick handles both rows the same way.
            creditView.Click += (sender, e) => listener(1, LayoutPosition, 1);
            creditShare.Click += (sender, e) => listener(1, LayoutPosition, 2);

            TrainingProgramView = item.FindViewById<View>(Resource.Id.viewitem_result_summary_tp);
            TrainingPlanView = item.FindViewById<View>(Resource.Id.viewitem_content_tp);
            PretestScore= item.FindViewById<TextView>(Resource.Id.textViewitem_content_pretest_score_value);
            PosttestScore= item.FindViewById<TextView>(Resource.Id.textViewitem_content_posttest_score_value);




        }
    }

    public class ResultDataViewHolderTrainingProgram : RecyclerView.ViewHolder
    {
       
        public TextView StartDate { get; set; }
        public TextView TrainingPlan { get; set; }
        public TextView completedOn { get; set; }
        public TextView completedCoursesStatus { get; set; }
        public TextView Credit { get; set; }
        public TextView EndDate { get; set; }
        public LinearLayout viewShareLinearLayout { get; set; }
        public TextView creditView { get; set; }
        public TextView creditShare { get; set; }
        /// <summary>
        /// Holder for the training-program detail row (view type 1002). The certificate controls
        /// are typed as TextView here; Click is available on any View.
        /// </summary>
        public ResultDataViewHolderTrainingProgram(View item, Action<int, int, int> listener) : base(item)
        {

            TrainingPlan = item.FindViewById<TextView>(Resource.Id.textViewitem_content_tpp_value);
            StartDate = item.FindViewById<TextView>(Resource.Id.textViewitem_content_start_date_value);
            Credit = item.FindViewById<TextView>(Resource.Id.textViewitem_content_credit_value);
            EndDate = item.FindViewById<TextView>(Resource.Id.textViewitem_content_duration_end_date_value);
            completedOn = item.FindViewById<TextView>(Resource.Id.content_completed_on);
            completedCoursesStatus= item.FindViewById<TextView>(Resource.Id.textViewitem_content_complete_courses_value);
            creditView = item.FindViewById<TextView>(Resource.Id.button_view_certf);
            creditShare = item.FindViewById<TextView>(Resource.Id.button_share_certf);
            viewShareLinearLayout = item.FindViewById<LinearLayout>(Resource.Id.linearLayoutitem_result_certf_view_share);

            creditView.Click += (sender, e) => listener(1, LayoutPosition, 1);
            creditShare.Click += (sender, e) => listener(1, LayoutPosition, 2);

        }
    }

}
