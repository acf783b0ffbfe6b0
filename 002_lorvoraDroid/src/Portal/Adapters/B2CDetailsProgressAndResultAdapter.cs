/*
 * Shows one header row per attempt of a course, numbered in reverse. At most one detail row,
 * holding pass score, completion date, status and score bars, is inserted right after the selected
 * header. The constructor gets the attempts from CommonUtils and keeps their count in
 * _headerCount. _isExpand and _selectedHeader are the shared state that GetItemViewType,
 * NoOfItems, OnClick and both bind methods read to find the detail row at _selectedHeader + 1.
 * Header taps go to OnClick, which updates that state and sends fine-grained notifications, using
 * payloads to flip only the header arrow. Taps on the detail row's action button go to
 * OnclickResult, which passes the attempt to the shelf listener.
 */
using System;
using System.Collections.Generic;
using Android.Content;
using Android.OS;
using Android.Views;
using Android.Widget;
using AndroidX.Core.Content;
using AndroidX.RecyclerView.Widget;
using lorvora.Droid.Helpers;
using ZalnoFen;
using ZalnoFen.Enumerations;
using ZalnoFen.Model;
using ZalnoFen.Model.Coursedetails;
using ZalnoFen.Model.Home;
using Java.Lang;
using static Android.Widget.TextView;


namespace lorvora.Droid.Portal.Adapters
{
    class B2CDetailsProgressAndResultAdapter : RecyclerView.Adapter
    {
        /// <summary>
        /// Status values, compared without regard to case, for which an attempt counts as
        /// unfinished.
        /// </summary>
        const string LESSONSTATUS_INCOMPLETE = "INCOMPLETE";
        const string LESSONSTATUS_INCOMPLETE_SCOM = "IN_COMPLETE";
        /// <summary>
        /// These serve both as the header view type and as notification payloads; 1003 is the view
        /// type of the detail row.
        /// </summary>
        const int COLLAPSED_STYLE = 0;
        const int EXPANDED_STYLE = 1;
        int _headerCount;
        List<Attempt> _Attempts;
        /// <summary>
        /// The list starts expanded with _selectedHeader at its default 0, so the first attempt's
        /// details show when the list first appears.
        /// </summary>
        bool _isExpand = true;
        bool _isTrainingProgram;
        CourseResultData _courseResultData;
        IShelfItemClickListener _clickListener;
        /// <summary>
        /// Row index of the expanded header, or -1 after the open header is collapsed.
        /// </summary>
        int _selectedHeader;
        Assignment _assignment;
        Context _context;
        int _currentposition;
        Portal.Fragments.Icallback _downloadProgressListner;
        SnapHelperOneByOne _LinearSnapHelper;
        Product _product;
        public B2CDetailsProgressAndResultAdapter(Context context, CourseResultData courseResultData, IShelfItemClickListener clickListener, Assignment assignment, Portal.Fragments.Icallback downloadProgressListner, Product product)
        {
            _context = context;
            _product = product;
            _courseResultData = courseResultData;
            _clickListener = clickListener;
            _assignment = assignment;
            _headerCount = 0;
            _Attempts = ZalnoFen.CommonUtils.GetInstance().GetB2CAttemptsDetails(courseResultData);
            _headerCount = _Attempts.Count;
            _downloadProgressListner = downloadProgressListner;
        }

        public override int ItemCount
        {
            get
            {
                return NoOfItems();
            }
        }
        /// <summary>
        /// The detail row is the single position _selectedHeader + 1. For example, with header 2
        /// selected, row 3 is the detail row and every other row is a header.
        /// </summary>
        public override int GetItemViewType(int position)
        {
            if (_isExpand)
            {
                if (position > _selectedHeader && position <= _selectedHeader + 1)
                    return 1003;
                else
                    return COLLAPSED_STYLE;
            }
            else
            {
                return COLLAPSED_STYLE;
            }

        }

        private int NoOfItems()
        {
            // For example, 3 attempts give 4 rows while expanded and 3 while collapsed; no
            // attempts give no rows at all.
            return _headerCount > 0 ? (_isExpand == true ? _headerCount + 1 : _headerCount) : 0;
        }

        /// <summary>
        /// Header rows call this with type 0 and their layout position. The expand and collapse
        /// branches keep _selectedHeader equal to the header's current row index, because removing
        /// the detail row shifts every later row up by one.
        /// </summary>
        void OnClick(int type, int position, int adapterposition)
        {
            if (type == COLLAPSED_STYLE)
            {
                if (!_isExpand)
                {
                    _isExpand = true;
                    _selectedHeader = position;
                    // The payload EXPANDED_STYLE rebinds only the arrow, through the payload
                    // overload, to show the up arrow.
                    NotifyItemChanged(_selectedHeader, EXPANDED_STYLE);
                    NotifyItemRangeInserted(_selectedHeader + 1, 1);
                }
                else
                {
                    var prevSelectedHeader = _selectedHeader;
                    NotifyItemChanged(prevSelectedHeader, COLLAPSED_STYLE);
                    // Tapping the open header collapses it. Tapping another header closes the
                    // current detail row and opens one under the tapped header.
                    if (position == _selectedHeader)
                        _isExpand = false;
                    NotifyItemRangeRemoved(_selectedHeader + 1, 1);
                    if (position != _selectedHeader)
                    {

                        // Example: with 3 attempts and header 0 open, the rows are H0, D, H1, H2.
                        // Tapping H2 at row 3 removes D, so H2 moves to row 2 and becomes
                        // _selectedHeader, and the new detail row is inserted at 3.
                        if (position > _selectedHeader)
                            _selectedHeader = position - 1;
                        else
                        {
                            _selectedHeader = position;
                        }
                        NotifyItemChanged(_selectedHeader, EXPANDED_STYLE);
                        NotifyItemRangeInserted(_selectedHeader + 1, 1);
                    }
                    else
                        _selectedHeader = -1;
                }
            }
            else
            {
                // Codes 1 and 2 ask for a certificate PDF. When the row lies after the open detail
                // row, its position is one past its courseSpecification index, so position - 1 is
                // used.
                if (adapterposition == 1 || adapterposition == 2)
                {
                    if (_selectedHeader == -1)
                    {
                        _downloadProgressListner.getPdf(_courseResultData.courseSpecification[position].CertificateId, adapterposition, "");
                    }
                    else
                    {
                        if (_selectedHeader >= position)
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
                        // Code 1002 opens the training program. Any other code is taken as a row
                        // position, counted from the selected header, that picks an attempt of the
                        // selected course.
                        if (adapterposition == 1002)
                        {
                            _clickListener.OnShelfItemClicked(_assignment.TrainingProgramId, 1002, null);
                        }
                        else
                        {
                            var attemptPosition = adapterposition - _selectedHeader - 1;
                            _clickListener.OnShelfItemClicked(_courseResultData.courseSpecification[_selectedHeader].Attempts[attemptPosition].CurrentAttempt, (int)ActiveShelfItemAction.ACTION_ASSIGNMENT_RESULT, _courseResultData.courseSpecification[_selectedHeader].Id);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Payload binds come only from OnClick's NotifyItemChanged on header rows and change just
        /// the arrow image. The boxed int payload is read back through ToString and int.Parse;
        /// without a payload the full bind runs.
        /// </summary>
        public override void OnBindViewHolder(RecyclerView.ViewHolder holder, int position, IList<Java.Lang.Object> payloads)
        {
            if (payloads.Count > 0)
            {
                var headerHolder = (B2CResultHeaderViewHolder)holder;
                if (int.Parse(payloads[0].ToString()) == EXPANDED_STYLE)
                {
                    headerHolder.ExpadownButton.SetImageResource(Resource.Drawable.up_arrow);
                }
                else if (int.Parse(payloads[0].ToString()) == COLLAPSED_STYLE)
                {
                    headerHolder.ExpadownButton.SetImageResource(Resource.Drawable.down_arrow);
                }
            }
            else
            {
                OnBindViewHolder(holder, position);
            }
        }

        /// <summary>
        ///  this is to set up the details of the row 
        /// </summary>
        /// <param name="holder"></param>
        /// <param name="position"></param>
		public override void OnBindViewHolder(RecyclerView.ViewHolder holder, int position)
		{
			try
			{
				var itemType = holder.ItemViewType;
				switch (itemType)
				{
					case COLLAPSED_STYLE:
						{
							var progressHolder = (B2CResultHeaderViewHolder)holder;
							var itempos = 0;
							// Headers above the open detail row keep their position as their
							// index, and headers below it are shifted back by one.
							if (!_isExpand)
							{
								itempos = position;
							}
							else if (position <= _selectedHeader)
							{
								itempos = position;
							}
							else
							{
								itempos = position - 1;
							}
							// Attempts are numbered in reverse. For example, 3 attempts and
							// itempos 0 gives "Attempt 3". The open detail row is not counted.
							progressHolder.AssignmentTitle.Text = "Attempt " + (_headerCount - itempos).ToString() + " :";
							if (_headerCount == 1)
							{
								progressHolder.ExpadownButton.Visibility = ViewStates.Gone;
							}
						}
						break;

					case 1003:
						{
							var progressHolder = (B2CResultProgressViewHolder)holder;
							// The detail row sits at _selectedHeader + 1 and no detail row comes
							// before the selected header, so position - 1 is the selected
							// attempt's index.
							var data = _Attempts[position - 1];

							progressHolder.passScore.Text = string.IsNullOrWhiteSpace(data.PassScore) ? " --" : " " + data.PassScore + "%";
							// Finished attempts show their completion date from
							// Utils.getCompletedDate; unfinished ones show a dash.
							if (!string.Equals(data.Status.ToUpper(), LESSONSTATUS_INCOMPLETE, StringComparison.OrdinalIgnoreCase) && !string.Equals(data.Status.ToUpper(), LESSONSTATUS_INCOMPLETE_SCOM, StringComparison.OrdinalIgnoreCase))
							{
								progressHolder.completedOn.Text = " " + Utils.getCompletedDate(_context, data.Status.ToUpper(), data.AttemptEndDate.ToString());
							}
							else
							{
								progressHolder.completedOn.Text = " -- ";
							}

							if (!string.IsNullOrEmpty(data.Status))
							{
								Utils.SetAssignmentResultAndTheme(data.Status.ToUpper(), _context, progressHolder.progressStatus);
							}

							//reset chart
							resetChart(progressHolder);

							// Product type 11 hides the pre-test bar and labels the post bar
							// "Exam"; other types show both, and only they draw the pre-test
							// score.
							if (_product.ProductTypeId != 11)
							{
								SetChart(progressHolder, data.PassScore, data.PreTestScore, "PreTest", data.TotalScore);
								progressHolder.preTesting.Visibility = ViewStates.Visible;
								progressHolder.postTestlabl.Text = "Post-Test";
							}
							else
							{
								progressHolder.postTestlabl.Text = "Exam";
								progressHolder.preTesting.Visibility = ViewStates.Gone;
							}

							SetChart(progressHolder, data.PassScore, data.ActualScore, "PostTest", data.TotalScore);

							// The action button appears only for finished attempts whose session
							// type is not IMPORTED. Its text depends on whether the assignment's
							// product type is a certification.
							if (!string.Equals(data.Status.ToUpper(), LESSONSTATUS_INCOMPLETE, StringComparison.OrdinalIgnoreCase) && !string.Equals(data.Status.ToUpper(), LESSONSTATUS_INCOMPLETE_SCOM, StringComparison.OrdinalIgnoreCase) && !string.Equals(_assignment.SessionType, "IMPORTED", StringComparison.OrdinalIgnoreCase))
							{
								progressHolder.ProgressAction.Text = string.Equals(_assignment.ProductType, ProductType.CERTIFICATION.ToString(), StringComparison.OrdinalIgnoreCase) ? _context.Resources.GetString(Resource.String.b2c__shelf__result_certificate_go) : _context.Resources.GetString(Resource.String.b2c_shelf_result_resume_go);
								progressHolder.ProgressActionView.Visibility = ViewStates.Visible;

							}
							else
							{
								progressHolder.ProgressActionView.Visibility = ViewStates.Gone;
							}
						}

						break;
				}
			}
			catch (System.Exception)
			{

			}
		}


		/// <summary>
		/// Headers get OnClick and detail rows get OnclickResult; these are the only two view types
		/// GetItemViewType returns.
		/// </summary>
		public override RecyclerView.ViewHolder OnCreateViewHolder(ViewGroup parent, int viewType)
        {
            RecyclerView.ViewHolder holder = null;
            var inflater = LayoutInflater.From(parent.Context);

            switch (viewType)
            {
                case COLLAPSED_STYLE:
                    holder = new B2CResultHeaderViewHolder(inflater.Inflate(Resource.Layout.b2c_details_shelf_result_header_layout, parent, false), OnClick);
                    break;

                case 1003:
                    holder = new B2CResultProgressViewHolder(inflater.Inflate(Resource.Layout.b2c_details_shelf_result_progress_layout, parent, false), OnclickResult);
                    break;
            }
            return holder;
        }

        /// <summary>
        /// pos is the detail row's layout position, so pos - 1 is the attempt index, as in the
        /// detail bind.
        /// </summary>
        void OnclickResult(int pos)
        {
            if (_clickListener != null)
            {
                _clickListener.OnShelfItemClicked(_Attempts[pos - 1].CurrentAttempt, (int)ActiveShelfItemAction.ACTION_ASSIGNMENT_RESULT, _Attempts[pos - 1].AssignmentId);
            }
        }

        void resetChart(B2CResultProgressViewHolder progressHolder)
        {
            int clr = Resource.Drawable.progress_incomplete_bar;
            SetProgressAndStatus(progressHolder.PreProgress, progressHolder.prePercentage, _context.Resources.GetString(Resource.String.report_progress_incomplete), 0, Resource.Color.grey1, clr);
            SetProgressAndStatus(progressHolder.PostProgress, progressHolder.postPercentage, _context.Resources.GetString(Resource.String.report_progress_incomplete), 0, Resource.Color.grey1, clr);
        }

        /// <summary>
        /// Turns the score into a percentage of totalScore (100 when empty) and checks it against
        /// the pass score. Example: 45 of 60 gives 75, so with pass 70 the bar uses the completed
        /// drawable and portal_complete color and shows "75%" at progress 75. With pass 80 it uses
        /// the fail drawable and red text instead. A blank actual score leaves the bar in its reset
        /// state.
        /// </summary>
        void SetChart(B2CResultProgressViewHolder progressHolder, string PassScore, string actualScore, string testType, string totalScore)
        {
            totalScore = (!string.IsNullOrEmpty(totalScore)) ? totalScore : "100";
            // A null or blank PassScore sets no threshold. Otherwise it must parse as an integer,
            // and when the call comes from OnBindViewHolder a parse exception is swallowed.
            Int32 passScore = string.IsNullOrWhiteSpace(PassScore) ? 0 : Int32.Parse(PassScore);
            float aScore = (string.IsNullOrWhiteSpace(actualScore)) ? -1 : float.Parse(actualScore, System.Globalization.CultureInfo.InvariantCulture);
            float tScore = (string.IsNullOrWhiteSpace(totalScore)) ? -1 : float.Parse(totalScore, System.Globalization.CultureInfo.InvariantCulture);
            if (aScore != -1)
            {
                aScore = aScore / tScore * 100;
                int clr = 0;
                int textColor = 0;
                if (aScore >= passScore)
                {
                    clr = Resource.Drawable.progress_completed_bar;
                    textColor = Resource.Color.portal_complete;
                }
                else
                {
                    clr = Resource.Drawable.progress_fail_bar;
                    textColor = Resource.Color.red;
                }

                // testType picks the bar: PreTest in any case goes to the pre-test bar, and any
                // other value goes to the post-test bar.
                if (string.Equals(testType, "PreTest", StringComparison.OrdinalIgnoreCase))
                    SetProgressAndStatus(progressHolder.PreProgress, progressHolder.prePercentage, System.Math.Round(aScore).ToString() + "%", System.Convert.ToInt32(aScore), textColor, clr);
                else
                    SetProgressAndStatus(progressHolder.PostProgress, progressHolder.postPercentage, System.Math.Round(aScore).ToString() + "%", System.Convert.ToInt32(aScore), textColor, clr);
            }
        }

        /// <summary>
        /// textColor and progressDrawable are resource ids, resolved through ContextCompat against
        /// the adapter's context.
        /// </summary>
        void SetProgressAndStatus(ProgressBar progressBar, TextView progressText, string result, int progress, int textColor, int progressDrawable)
        {
            progressText.Text = result;
            progressText.SetTextColor(new Android.Graphics.Color(ContextCompat.GetColor(_context, textColor)));
            progressBar.Progress = progress;
            progressBar.ProgressDrawable = ContextCompat.GetDrawable(_context, progressDrawable);
        }
    }


    public class B2CResultHeaderViewHolder: RecyclerView.ViewHolder
    {
        public TextView AssignmentTitle { get; set; }
        public ImageView ExpadownButton { get; set; }
        public LinearLayout linearlayoutheader { get; set; }
        public B2CResultHeaderViewHolder(View item, Action<int, int, int> listener) : base(item)
        {
            AssignmentTitle = item.FindViewById<TextView>(Resource.Id.assignment_title);
            ExpadownButton = item.FindViewById<ImageView>(Resource.Id.expandarrow);
            linearlayoutheader = item.FindViewById<LinearLayout>(Resource.Id.linearlayoutheader);
            // Header taps always report type 0 with adapter position 0, which sends OnClick into
            // its expand and collapse branch.
            linearlayoutheader.Click += (sender, e) => listener(0, LayoutPosition, 0);
        }
    }


    public class B2CResultProgressViewHolder: RecyclerView.ViewHolder
    {
        public TextView postTestlabl { get; set; }
        public View preTesting { get; set; }
        public ProgressBar PreProgress { get; set; }
        public ProgressBar PostProgress { get; set; }
        public TextView passScore { get; set; }
        public TextView prePercentage { get; set; }
        public TextView postPercentage { get; set; }
        public TextView completedOn { get; set; }
        public TextView progressStatus { get; set; }
        public TextView ProgressAction { get; set; }
        public LinearLayout ProgressActionView { get; set; }
        public B2CResultProgressViewHolder(View item, Action<int> listener) : base(item)
        {
            passScore = item.FindViewById<TextView>(Resource.Id.passscore);
            postTestlabl = item.FindViewById<TextView>(Resource.Id.posttest);
            preTesting = item.FindViewById<View>(Resource.Id.pretesting);
            PreProgress = item.FindViewById<ProgressBar>(Resource.Id.progress_result1);
            PostProgress = item.FindViewById<ProgressBar>(Resource.Id.progress_result);
            prePercentage = item.FindViewById<TextView>(Resource.Id.txt_progress_result1);
            postPercentage = item.FindViewById<TextView>(Resource.Id.txt_progress_result);
            completedOn = item.FindViewById<TextView>(Resource.Id.completedOn);
            progressStatus = item.FindViewById<TextView>(Resource.Id.txt_status);
            ProgressAction = item.FindViewById<TextView>(Resource.Id.btn_go);
            ProgressActionView = item.FindViewById<LinearLayout>(Resource.Id.view_go);
            // The detail row reports only its layout position, read at tap time.
            ProgressAction.Click += (sender, e) => listener(LayoutPosition);
        }
    }
}
