/*
 * Lists students in a report. Tapping a student's header expands that row into a nested list of
 * their courses. A header tap records the current and previous selection and sends partial
 * notifies with a payload: "OnCollapse" collapses a row, and any other payload rechecks whether
 * the row is the selected one. ReportStudentExpandAdapter fills the nested list from the first
 * session of each course. AssignmentsAttemptsAdapter shows attempts as "Attempt N" labels,
 * highlights one of them, and reports taps through OnItemClick.
 */
using System;
using Android.Content;
using AndroidX.RecyclerView.Widget;
using Android.Views;
using System.Collections.Generic;
using Android.OS;
using Java.Lang;
using ZalnoFen.Model.Report;
using Android.Widget;
using ZalnoFen.Model.Coursedetails;
using AndroidX.Core.Content;
using AndroidX.AppCompat.Widget;
using AndroidX.AppCompat.App;
using Toolbar = AndroidX.AppCompat.Widget.Toolbar;
using AndroidX.Fragment.App;
using lorvora.Droid.Theme.One.Fragments;

namespace lorvora.Droid.Portal.Adapters.Reports
{
    /// <summary>
    /// Row state comes from _currentSelectedPosition, which header taps set and payload binds read.
    /// </summary>
    public class ReportStudentRecyclerAdapter : RecyclerView.Adapter
    {
        /// <summary>
        /// -1 means no student is expanded yet. A NotifyItemChanged(-1) from OnStudentHeaderClick then targets no
        /// row.
        /// </summary>
        int _currentSelectedPosition = -1;
        /// <summary>
        /// Gets the old selection on each header tap, so that row is rebound and collapses.
        /// </summary>
        int _previousSelectedPosition = -1;
        private Context _context;
        private RootStudentDetails reportData;
        public RecyclerView temp;
        public ReportStudentRecyclerAdapter(Context context, RootStudentDetails courseResultData)
        {
            this._context = context;
            reportData = courseResultData;
        }

        /// <summary>
        /// Reads reportData.Student directly, so the report and its student list must be non-null.
        /// </summary>
        public override int ItemCount => reportData.Student.Count;

        /// <summary>
        /// Only the first payload is checked. "OnCollapse" collapses the row, and any other string,
        /// such as the "Expand..." payloads, goes to HandleExpandCollapse. A bind with no payload
        /// does the full bind.
        /// </summary>
        public override void OnBindViewHolder(RecyclerView.ViewHolder holder, int position, IList<Java.Lang.Object> payloads)
        {
            if (payloads.Count > 0)
            {
                string s = payloads[0].ToString();
                StudentReportViewHolder viewHolder = (StudentReportViewHolder)holder;
                if (s == "OnCollapse")
                {
                    HandleParentCollapse(viewHolder, position);
                }
                else
                {
                    HandleExpandCollapse(viewHolder, position);
                }
            }
            else
            {
                OnBindViewHolder(holder, position);
            }
        }

        private void HandleParentCollapse(StudentReportViewHolder viewHolder, int position)
        {
            viewHolder.childRecycler.Visibility = ViewStates.Gone;
            viewHolder.relativelayoutheader.Visibility = ViewStates.Visible;
        }

        /// <summary>
        /// Tap row 2, then row 5: previous becomes 2 and current becomes 5. Row 5 gets a new child
        /// adapter and is shown expanded, while row 2 fails the check and collapses.
        /// </summary>
        private void HandleExpandCollapse(StudentReportViewHolder viewHolder, int position)
        {
            if (_currentSelectedPosition == position)
            {
                // A grid with a span count of 1 lays the courses out in a single column.
                viewHolder.childRecycler.SetLayoutManager(new AndroidX.RecyclerView.Widget.GridLayoutManager(_context, 1));
                // Nested scrolling is off, so the course list scrolls with the outer list rather
                // than by itself.
                viewHolder.childRecycler.NestedScrollingEnabled = false;
                viewHolder.childRecycler.SetAdapter(new ReportStudentExpandAdapter(_context, reportData.Student[position].Courses));
                viewHolder.childRecycler.Visibility = ViewStates.Visible;
                viewHolder.relativelayoutheader.Visibility = ViewStates.Gone;
            }
            else
            {
                viewHolder.childRecycler.Visibility = ViewStates.Gone;
                viewHolder.relativelayoutheader.Visibility = ViewStates.Visible;
            }
        }

        /// <summary>
        /// A full bind always starts the row collapsed. The header's tag stores the position, which
        /// OnStudentHeaderClick reads back.
        /// </summary>
        public override void OnBindViewHolder(RecyclerView.ViewHolder holder, int position)
        {
            StudentReportViewHolder viewHolder = (StudentReportViewHolder)holder;
            viewHolder.childRecycler.Visibility = ViewStates.Gone;
            viewHolder.relativelayoutheader.SetTag(Resource.Id.studentlayoutheader, position);
            
            // The count is turned into a string and compared with "0" and "1" to choose the label.
            // For example, 0 or 1 course gets the singular assignment label, and 3 gets the
            // plural.
            string student_Course_Count = reportData.Student[position].Courses.Count.ToString();

            if ((student_Course_Count.Equals("1"))||(student_Course_Count.Equals("0")))
            { viewHolder.AssignmentCount.Text = student_Course_Count + " " + _context.Resources.GetString(Resource.String.jallazo_assignment_capital);
            }
            else
            {
                viewHolder.AssignmentCount.Text = student_Course_Count + " " +_context.Resources.GetString (Resource.String.jallazo_assignments_capital);
            }
                     
            // The name line is the student Id, a space, then the Name.
            viewHolder.studentNameText.Text = reportData.Student[position].Id.ToString()+ " " +reportData.Student[position].Name;
            // A null Department hides the department text instead of leaving it blank.
            if(reportData.Student[position].Department is null)
             viewHolder.studentDeptText.Visibility = ViewStates.Gone; 
            else
            {
             viewHolder.studentDeptText.Visibility = ViewStates.Visible;
             viewHolder.studentDeptText.Text = reportData.Student[position].Department.ToString();
            }

            // A handler is added on every full bind and never removed. A recycled holder therefore
            // fires OnStudentHeaderClick once per earlier bind; each call reads the same tag, so the result matches,
            // but extra notifies are sent.
            viewHolder.relativelayoutheader.Click += this.OnStudentHeaderClick;
            viewHolder.childRecycler.Visibility = ViewStates.Gone;
            viewHolder.relativelayoutheader.Visibility = ViewStates.Visible;

            // Tapping the name header sends the "OnCollapse" payload for its own row but does not
            // clear _currentSelectedPosition. Like the header handler, this lambda is added again
            // on every full bind.
            viewHolder.NameheaderLayout.SetTag(Resource.Id.studentlayout, position);
            viewHolder.NameheaderLayout.Click += (sender, e) => {
                int selectedPosition = (int)((RelativeLayout)sender).GetTag(Resource.Id.studentlayout);
                NotifyItemChanged(selectedPosition, "OnCollapse");
            }; ;
        }

        public override RecyclerView.ViewHolder OnCreateViewHolder(ViewGroup parent, int viewType)
        {
            View itemView = LayoutInflater.From(parent.Context).Inflate(Resource.Layout.reports_coursecell_item, parent, false);

            return new StudentReportViewHolder(itemView);

        }

        /// <summary>
        /// Tapping the same row twice sets previous and current to the same value. Both notifies
        /// then target that row, so it stays expanded.
        /// </summary>
        private void OnStudentHeaderClick(object sender , EventArgs e)
        {
            int position = (int) ((RelativeLayout)sender).GetTag(Resource.Id.studentlayoutheader);
            _previousSelectedPosition = _currentSelectedPosition;
            _currentSelectedPosition = position;
            // For position 4 the payload is "Expand41". Its contents are not checked beyond being
            // different from "OnCollapse".
            NotifyItemChanged(_currentSelectedPosition, "Expand" + _currentSelectedPosition.ToString() +1.ToString() );
            NotifyItemChanged(_previousSelectedPosition, "Expand" + _previousSelectedPosition.ToString() + 1.ToString());
        }

    }

    public class StudentReportViewHolder : RecyclerView.ViewHolder
    {
        public LinearLayout parentLayout { get; set; }
        public RecyclerView childRecycler { get; set; }
        public TextView studentNameText { get; set; }
        public TextView studentDeptText { get; set; }
        public RelativeLayout relativelayoutheader { get; set; }
        public TextView AssignmentCount { get; set; }
        public ImageButton downButton { get; set; }
        public RelativeLayout NameheaderLayout { get; set; }
        public StudentReportViewHolder(View item) : base(item)
        {
            parentLayout = item.FindViewById<LinearLayout>(Resource.Id.studentlayoutcourse);
            childRecycler = item.FindViewById<RecyclerView>(Resource.Id.studentRecyclerView);
            studentNameText = item.FindViewById<TextView>(Resource.Id.studentRowLayout1);
            studentDeptText = item.FindViewById<TextView>(Resource.Id.stuentRowLayout2);
            relativelayoutheader = item.FindViewById<RelativeLayout>(Resource.Id.studentlayoutheader);
            AssignmentCount = item.FindViewById<TextView>(Resource.Id.textViewCount);
            downButton = item.FindViewById<ImageButton>(Resource.Id.downbutton);
            NameheaderLayout = item.FindViewById<RelativeLayout>(Resource.Id.studentlayout);
        }
    }

    /// <summary>
    /// Shows one student's courses, one course per row, with a status button and a date range.
    /// </summary>
    public class ReportStudentExpandAdapter : RecyclerView.Adapter
    {
        private Context _context;
        private List<StudentCourse> _courses;
        public ReportStudentExpandAdapter(Context context, List<StudentCourse> courses)
        {
            this._context = context;
            _courses = courses;
 
        }

        public override int ItemCount => _courses.Count;

        public override void OnBindViewHolder(RecyclerView.ViewHolder holder, int position)
        {
            StudentExpandViewHolder viewholder = (StudentExpandViewHolder)holder;
            // Only the first session's status is read; every course needs at least one session.
            // Statuses other than COMPLETE and IN_PROGRESS clear the button text.
            if (_courses[position].Sessions[0].Status.Equals("COMPLETE"))
            {
                viewholder.Studentbuttoninfo.Text = _context.Resources.GetString(Resource.String.jallazo_completed);
            }
            else if (_courses[position].Sessions[0].Status.Equals("IN_PROGRESS"))
            {
                // IN_PROGRESS shows ReadPercentage immediately followed by the complete label,
                // with no space between them.
                viewholder.Studentbuttoninfo.Text = _courses[position].ReadPercentage.ToString() + _context.Resources.GetString(Resource.String.jallazo_complete);
            }
            else
            {
                viewholder.Studentbuttoninfo.Text = string.Empty;
            }
            viewholder.AssignmentTitle.Text = _courses[position].Name;
            // Both dates use the "MMM dd yyyy" format (abbreviated month, two-digit day,
            // four-digit year) and take month names from the current culture.
            string StartDate = _courses[position].Sessions[0].StartDate.ToString("MMM dd yyyy");
            string EndDate = _courses[position].Sessions[0].EndDate.ToString("MMM dd yyyy");
            // The text reads: start label, space, start date, " - ", end date, then the end label
            // with no space before it.
            viewholder.StudentinfoText.Text = _context.Resources.GetString(Resource.String.jallazo_start_date_Capital) +" " + StartDate +" - " +EndDate +_context.Resources.GetString(Resource.String.jallazo_end_date_Capital);

        }

        public override RecyclerView.ViewHolder OnCreateViewHolder(ViewGroup parent, int viewType)
        {
            View itemView = LayoutInflater.From(parent.Context).Inflate(Resource.Layout.reports_student_course_cell_item, parent, false);

            return new StudentExpandViewHolder(itemView);

        }

    }
    public class StudentExpandViewHolder : RecyclerView.ViewHolder
    {
        public TextView AssignmentTitle { get; set; }
        public TextView StudentinfoText { get; set; }
        public Button Studentbuttoninfo { get; set; }
        public Button Studentbuttoninfoyettostart { get; set; }
        public StudentExpandViewHolder(View item) : base(item)
        {
            AssignmentTitle = item.FindViewById<TextView>(Resource.Id.assignmentTitle);
            StudentinfoText = item.FindViewById<TextView>(Resource.Id.studentinfoDate);
            Studentbuttoninfo = item.FindViewById<Button>(Resource.Id.studentinfoButton);
            Studentbuttoninfoyettostart = item.FindViewById<Button>(Resource.Id.studentinfoButtonyettostarted);
        }
    }

    /// <summary>
    /// Shows attempts as "Attempt N" labels with one selected. A tap moves the highlight and then
    /// calls OnItemClick.
    /// </summary>
    public class AssignmentsAttemptsAdapter : RecyclerView.Adapter
    {
        Context _context;
        private List<Attempt> _attemptsDataList;

        int _cardWidth;
        int _selectedHead;
        string[] _cardTypes;

        /// <summary>
        /// Starts at 0, so the first row is highlighted before any tap.
        /// </summary>
        int _selectedCardIndex;
        int _previousSelection;
        ResultAttemptsViewHolder _resultAttemptsHolder;
        /// <summary>
        /// Must be assigned before the first tap, because OnClick calls it without a null check.
        /// </summary>
        public Action<int> OnItemClick;

        public AssignmentsAttemptsAdapter(Context context , List<Attempt> attempts , int selected_head) {
            _context = context;
            _attemptsDataList = attempts;
            _selectedHead = selected_head;
        }

        /// <summary>
        /// The highlight is updated before the outside callback runs.
        /// </summary>
        private void OnClick(int pos)
        {
            SetSelectionIndex(pos);
            OnItemClick(pos);
        }

        public override int ItemCount => _attemptsDataList.Count;

        public override void OnBindViewHolder(RecyclerView.ViewHolder holder, int position)
        {
            _resultAttemptsHolder = (ResultAttemptsViewHolder)holder;
            // The numbering counts down. With 3 attempts, row 0 shows "Attempt 3" and row 2 shows
            // "Attempt 1".
            _resultAttemptsHolder.Attempt.Text = "Attempt " + (ItemCount - position).ToString();
            if (position == _selectedCardIndex)
            {
                SetStyle(_resultAttemptsHolder, true);
            }
            else {
                SetStyle(_resultAttemptsHolder, false);
            }
        }

        public override RecyclerView.ViewHolder OnCreateViewHolder(ViewGroup parent, int viewType)
        {
            View itemView = LayoutInflater.From(parent.Context).
                        Inflate(Resource.Layout.results_attempts_cell, parent, false);
            return new ResultAttemptsViewHolder(itemView, OnClick);
        }

        /// <summary>
        /// Rebinds the old and the new selected rows. If both are the same index, that row is
        /// notified twice.
        /// </summary>
        public void SetSelectionIndex(int pos)
        {
            _previousSelection = _selectedCardIndex;
            _selectedCardIndex = pos;

            NotifyItemChanged(_previousSelection);
            NotifyItemChanged(_selectedCardIndex);
        }
        /// <summary>
        /// A selected row shows the line in bold with the jallazo color; any other row hides the
        /// line and uses normal darkerGray text.
        /// </summary>
        void SetStyle(ResultAttemptsViewHolder holder, bool selected)
        {
            if (selected)
            {
                holder.Line.Visibility = ViewStates.Visible;
                holder.Attempt.SetTypeface(null, Android.Graphics.TypefaceStyle.Bold);
                holder.Attempt.SetTextColor(new Android.Graphics.Color(ContextCompat.GetColor(_context, Resource.Color.jallazo)));
            }
            else
            {
                holder.Line.Visibility = ViewStates.Gone;
                holder.Attempt.SetTypeface(null, Android.Graphics.TypefaceStyle.Normal);
                holder.Attempt.SetTextColor(new Android.Graphics.Color(ContextCompat.GetColor(_context, Resource.Color.darkerGray)));
            }
        }
        public class ResultAttemptsViewHolder : RecyclerView.ViewHolder
        {
            public TextView Attempt { get; set; }
            public View Line { get; set; }

            public ResultAttemptsViewHolder(View item, System.Action<int> listener) : base(item)
            {
                Attempt = item.FindViewById<TextView>(Resource.Id.attempt);
                Line = item.FindViewById<View>(Resource.Id.cardLine);
                // Only the Attempt text view listens for taps. It reports its layout position at
                // the moment of the tap.
                Attempt.Click += (sender,e) => listener(base.LayoutPosition);
            }
        }
    }
}
