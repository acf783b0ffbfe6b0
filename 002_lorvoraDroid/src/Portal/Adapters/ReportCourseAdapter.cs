/*
 * Binds one report row per course: the course name, its session date range when a session exists,
 * and its completed and incomplete student counts. The status filter number given to the
 * constructor hides one of the two count labels. Each row uses StudentExpandViewHolder over the
 * course cell layout.
 */
using System.Collections.Generic;
using Android.Content;
using Android.Views;
using AndroidX.RecyclerView.Widget;
using lorvora.Droid.Portal.Adapters.Reports;
using ZalnoFen.Model.Coursedetails;

namespace lorvora.Droid.Portal.Adapters
{
    /// <summary>
    /// Courses of the report with their session dates and how many students completed them and
    /// not; the status filter (1 completed, 2 incomplete) shows only its own count.
    /// </summary>
    public class ReportCourseAdapter : RecyclerView.Adapter
    {
        Context _context;
        List<Course> _courses;
        /// <summary>
        /// Filter value: 1 hides the incomplete count, 2 hides the completed count, and any other
        /// value shows both.
        /// </summary>
        int _itemSelected;

        public ReportCourseAdapter(Context context, List<Course> courses, int itemSelected)
        {
            _context = context;
            _courses = courses;
            _itemSelected = itemSelected;
        }

        public override int ItemCount => _courses.Count;

        public override void OnBindViewHolder(RecyclerView.ViewHolder holder, int position)
        {
            var row = (StudentExpandViewHolder)holder;
            Course course = _courses[position];
            row.AssignmentTitle.Text = course.Name;
            // A course without a session gets no date text written in this method.
            if (course.Session != null)
            {
                // Both dates use the MMM dd yyyy pattern, so a date reads as a month abbreviation,
                // a two-digit day and a four-digit year. The end-date label is appended directly
                // after the second date, with no space before it.
                row.StudentinfoText.Text = _context.Resources.GetString(Resource.String.jallazo_start_date_Capital) + " " + course.Session.StartDate.ToString("MMM dd yyyy")
                    + " - " + course.Session.EndDate.ToString("MMM dd yyyy") + _context.Resources.GetString(Resource.String.jallazo_end_date_Capital);
            }
            row.Studentbuttoninfo.Text = course.CompletedStudentsCount + " " + _context.Resources.GetString(Resource.String.jallazo_completed);
            row.Studentbuttoninfoyettostart.Text = course.IncompletedStudentsCount + " " + _context.Resources.GetString(Resource.String.report_progress_incomplete);
            // Both counts are always written, and only their visibility follows the filter. For
            // example, a filter of 2 hides the completed label here, while the next line keeps the
            // incomplete one visible.
            row.Studentbuttoninfo.Visibility = _itemSelected == 2 ? ViewStates.Gone : ViewStates.Visible;
            row.Studentbuttoninfoyettostart.Visibility = _itemSelected == 1 ? ViewStates.Gone : ViewStates.Visible;
        }

        public override RecyclerView.ViewHolder OnCreateViewHolder(ViewGroup parent, int viewType)
        {
            return new StudentExpandViewHolder(LayoutInflater.From(parent.Context).Inflate(Resource.Layout.reports_student_course_cell_item, parent, false));
        }
    }
}
