/*
 * Binds a report's students as expandable-list groups and each student's courses as their
 * children. Group rows show the student's id, name, optional department and course count, and
 * child rows show the course name, a status taken from its first session, and that session's date
 * range. A tap on a group's count layout passes that group's index to the listener given at
 * construction. UpdateSeletedItemClicked marks one group whose side view and padding are hidden
 * when it is next bound. The adapter also registers as a global layout listener from each bound
 * group row and logs a height from the most recently bound one.
 */
using Android.Content;
using Android.Views;
using Android.Widget;
using System;
using Android.Util;
using Java.Lang;
using ZalnoFen.Model.Report;
using Exception = System.Exception;
using lorvora.Droid.Portal.Fragments;

namespace lorvora.Droid.Portal.Adapters
{
    public class ExpandableListAdapterStudent : BaseExpandableListAdapter, ViewTreeObserver.IOnGlobalLayoutListener
    {
        private Context _context;
        /// <summary>
        /// Both the group count and every row come straight from this object, so it must stay in
        /// step with the list between binds.
        /// </summary>
        RootStudentDetails reportData;
        OnItemClickListenerList listenerList;
        private ViewTreeObserver _viewTree;
        /// <summary>
        /// Starts at -1, which matches no group, so every side view shows until a group is marked.
        /// </summary>
        int position = -1;
        LinearLayout ParentClickView;
        public ExpandableListAdapterStudent(Context context, RootStudentDetails courseResultData,OnItemClickListenerList listner)
        {
            _context = context;
            reportData = courseResultData;
            listenerList = listner;
        }

        /// <summary>
        /// Takes effect only when group views are bound again; nothing here asks the list to
        /// redraw.
        /// </summary>
        public void UpdateSeletedItemClicked(int pos)
        {
            this.position = pos;
        }
        public override Java.Lang.Object GetChild(int groupPosition, int childPosition)
        {
            // Returns the course's text form, which GetChildView casts back to a string.
            return reportData.Student[groupPosition].Courses[childPosition].ToString();
        }

        public override long GetChildId(int groupPosition, int childPosition)
        {
            // Ids are plain positions and HasStableIds is false, so an id names a slot, not a
            // particular course.
            return childPosition;
        }

        public override View GetChildView(int groupPosition, int childPosition, bool isLastChild, View convertView, ViewGroup parent)
        {
            string childText = (string)GetChild(groupPosition, childPosition);
            if (convertView == null)
            {
                convertView = LayoutInflater.From(parent.Context).Inflate(Resource.Layout.ReportStudentChildRow, null);
            }
            LinearLayout childLayout = (LinearLayout)convertView.FindViewById(Resource.Id.statisticsActivity_childLayout);
            TextView courseName = (TextView)convertView.FindViewById(Resource.Id.courseName);
            TextView courseTimeSpan = (TextView)convertView.FindViewById(Resource.Id.courseTimeSpan);
            Button courseStatus = (Button)convertView.FindViewById(Resource.Id.courseStatusInprogress);
            Button courseStatusComplete = (Button)convertView.FindViewById(Resource.Id.courseStatusComplete);
            View vPadding = convertView.FindViewById(Resource.Id.groupPadding);
            // Hides the bottom padding only under the student's last course; every other course
            // shows it, so a recycled row is reset either way.
            if (childPosition == reportData.Student[groupPosition].Courses.Count - 1)
            {
                vPadding.Visibility = ViewStates.Gone;
            }
            else
            {
                vPadding.Visibility = ViewStates.Visible;
            }
            // Only the first session of a course is read, so every course must have at least one
            // session. A status other than COMPLETE or IN_PROGRESS clears the courseStatus text,
            // so a recycled row never keeps what the previous course set.
            if (reportData.Student[groupPosition].Courses[childPosition].Sessions[0].Status.Equals("COMPLETE"))
            {
                courseStatus.Text = _context.Resources.GetString(Resource.String.CompletedText);
            }
            else if (reportData.Student[groupPosition].Courses[childPosition].Sessions[0].Status.Equals("IN_PROGRESS"))
            {
                courseStatus.Text = reportData.Student[groupPosition].Courses[childPosition].ReadPercentage.ToString() + _context.Resources.GetString(Resource.String.ProgressInPercentage);
            }
            else
            {
                courseStatus.Text = string.Empty;
            }
            courseName.Text = reportData.Student[groupPosition].Courses[childPosition].Name;
            // Month names come from the "MMM" pattern and follow the current culture.
            var startDate = reportData.Student[groupPosition].Courses[childPosition].Sessions[0].StartDate.ToString("MMM dd yyyy");
            var endDate = reportData.Student[groupPosition].Courses[childPosition].Sessions[0].EndDate.ToString("MMM dd yyyy");
            // The text is built as label, start date, " - ", end date, then a closing text
            // resource appended with no separator.
            courseTimeSpan.Text = _context.Resources.GetString(Resource.String.reportFragmentCourseDate) + " " + startDate + " - " + endDate + _context.Resources.GetString(Resource.String.reportFragmentCourseTimeLeftDate);
            return convertView;
        }

        public override int GetChildrenCount(int groupPosition)
        {
            return reportData.Student[groupPosition].Courses.Count;           
        }

        public override Java.Lang.Object GetGroup(int groupPosition)
        {
            return reportData.Student[groupPosition].ToString();
        }

        public override int GroupCount
        {
            get
            {
                return reportData.Student.Count;
            }

             
        }

        public override long GetGroupId(int groupPosition)
        {
            return groupPosition;
        }

        public override View GetGroupView(int groupPosition, bool isExpanded, View convertView, ViewGroup parent)
        {
            // A fresh row is inflated on every call and convertView is ignored, so no state from
            // another group carries over and a Click handler is attached to this new row only.
            convertView = LayoutInflater.From(parent.Context).Inflate(Resource.Layout.ReportStudentParentRow, null);
            ParentClickView = (LinearLayout)convertView.FindViewById(Resource.Id.studentOrTeacherCountLayout);
            _viewTree = this.ParentClickView.ViewTreeObserver;           
            // Stores the group index on the view itself so CourseSelected can read which group was
            // tapped.
            ParentClickView.SetTag(Resource.Id.studentOrTeacherCountLayout, groupPosition);
            RelativeLayout childView = (RelativeLayout)convertView.FindViewById(Resource.Id.childSideView);
            View viewPadding = convertView.FindViewById(Resource.Id.textView1);
            // Only the marked group hides these views; other groups keep the visibility set in the
            // inflated layout.
            if (groupPosition == position)
            {
                childView.Visibility = ViewStates.Gone;
                viewPadding.Visibility = ViewStates.Gone;
            }            
            RelativeLayout LevelLabel = (RelativeLayout)convertView.FindViewById(Resource.Id.LevelLabel);
            LevelLabel.Clickable = false;
            TextView levelCount = (TextView)convertView.FindViewById(Resource.Id.levelsCount);
            // The count is compared as text: "0" and "1" take the singular label and any other
            // count takes the plural, so 1 gives "1" plus the singular label and 3 gives "3" plus
            // the plural label.
            string groupCount = reportData.Student[groupPosition].Courses.Count.ToString();
            if (groupCount.Equals("1") || groupCount.Equals("0"))
            {
                levelCount.Text = groupCount + " " + _context.Resources.GetString(Resource.String.ReportFragmentCourse);
            }
            else
            {
                levelCount.Text = groupCount + " " + _context.Resources.GetString(Resource.String.ReportFragmentCourses);
            }
            TextView studentorTeacherText = (TextView)convertView.FindViewById(Resource.Id.studentOrTeacherText);           
            studentorTeacherText.Text = reportData.Student[groupPosition].Id.ToString() + " " + reportData.Student[groupPosition].Name;

            TextView departmentLabel = (TextView)convertView.FindViewById(Resource.Id.Studentidentifier);
            // A student with no department gets no department label at all rather than an empty
            // one.
            if (reportData.Student[groupPosition].Department == null)
            {
                departmentLabel.Visibility = ViewStates.Gone;
            }
            else {
                departmentLabel.Text = (reportData.Student[groupPosition].Department).ToString();
            }
           
            ParentClickView.Click += CourseSelected;
            // Registers this adapter on the observer of the row just bound, so OnGlobalLayout runs
            // after a later layout pass.
            _viewTree.AddOnGlobalLayoutListener(this);


            return convertView;
        }

        private void CourseSelected(object sender, EventArgs e)
        {
            // Reads back the group index stored by GetGroupView; the cast expects the tag to hold
            // an int.
            int positionclicked = (int)((LinearLayout)sender).GetTag(Resource.Id.studentOrTeacherCountLayout);
            listenerList.onItemClick(positionclicked);

        }
        public override bool HasStableIds
        {
            get
            {
                return false;
            }
        }

        public override bool IsChildSelectable(int groupPosition, int childPosition)
        {
            return true;
        }

        /// <summary>
        /// Works on ParentClickView, which holds the count layout of the most recently bound group,
        /// and unregisters from it before logging its measured height.
        /// </summary>
        public void OnGlobalLayout()
        {
            ParentClickView.ViewTreeObserver.RemoveOnGlobalLayoutListener(this);
            float TempWidth = ParentClickView.MeasuredHeight;
            System.Console.WriteLine("-------->>>>>>>" + TempWidth);
        }
    }
}
