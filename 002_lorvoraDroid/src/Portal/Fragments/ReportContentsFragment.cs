/*
 * Shows a report header with course and student tab buttons and swaps the matching child report
 * fragment into the report_details_list container. The three-argument constructor stores the
 * context and initial tab and creates both child fragments once, so switching tabs reuses the same
 * instances. Filter refreshes from outside are forwarded to whichever child is in the container,
 * found by its fragment tag ("CourseDetails" or "StudentsDetails"). currentBtn tracks the
 * highlighted tab so updateButtonsBackground can restyle the old and new buttons.
 */
using AndroidX.Core.Content;
using AndroidX.Fragment.App;
using lorvora.Droid.Portal.Fragments.Reports;
using System;
using Android.Content;
using Android.OS;
using Android.Runtime;
using Android.Views;
using Android.Widget;
using Android;
using Android.Graphics;

namespace lorvora.Droid.Portal.Fragments
{
    public class ReportContentsFragment : Fragment
    {
        Context _context;
        Button coursesBtn, studentsBtn, deptBtn, instrBtn;
        Button currentBtn;
        Button backButton;
        /// <summary>
        /// Initial tab: 0 selects courses, 1 selects students, and any other value selects none.
        /// </summary>
        int viewType;

        ReportCourseFragment _coursefragment;
        ReportStudentFragmentRecyclerView _studentFragment;
        ScrollView scrollView;

        public ReportContentsFragment() : base()
        {
        }

        /// <summary>
        /// The only constructor that sets the context, tab and child fragments; the parameterless
        /// one leaves them all unset.
        /// </summary>
        public ReportContentsFragment(Context reportActivity, int type,ScrollView sv)
        {
            scrollView= sv;
            _context = reportActivity;
            viewType = type;
            _coursefragment = new ReportCourseFragment(_context);
            _studentFragment = new ReportStudentFragmentRecyclerView(_context,scrollView);
        }

        public override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);
        }

        public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
        {
            base.OnCreateView(inflater, container, savedInstanceState);
            var view = inflater.Inflate(Resource.Layout.fragment_reports_header, null);
            coursesBtn =  (Button)view.FindViewById(Resource.Id.course_btn);
            studentsBtn = (Button)view.FindViewById(Resource.Id.students_btn);
            deptBtn =     (Button)view.FindViewById(Resource.Id.dept_btn);
            instrBtn =    (Button)view.FindViewById(Resource.Id.instr_btn);
            backButton =  (Button)view.FindViewById(Resource.Id.clearFilter);

            // Runs after the buttons are found, because it styles one of them and records it in
            // currentBtn.
            initFragment();

            coursesBtn.Click += CourseSelected;
            studentsBtn.Click += StudentSelected;

            //Hide Department and Instructor tabs
            deptBtn.Visibility = ViewStates.Invisible;
            instrBtn.Visibility = ViewStates.Invisible;

            //back button
            backButton.Click += BackButtonSelected;

            return view;
        }

        private void BackButtonSelected(object sender, EventArgs e)
        {
            // Pops the top entry of this fragment's FragmentManager back stack.
            this.FragmentManager.PopBackStack();
        }

        /// <summary>
        /// Looks up the fragment now in the container and forwards the selection to the cached
        /// child of the same kind; an empty container or another tag does nothing.
        /// </summary>
        public void RefreshFilteredContent(int itemSelected)
        {
            int containerID = Resource.Id.report_details_list;

            var fragment = this.FragmentManager.FindFragmentById(containerID);
            if (fragment != null && fragment.Tag == "CourseDetails")
            {
                _coursefragment.RefreshFilteredContent(itemSelected);
            }
            else if (fragment != null && fragment.Tag == "StudentsDetails")
            {
                _studentFragment.RefreshFilteredContent(itemSelected);
            }
        }

        public void RefreshDateFilter()
        {
            int containerID = Resource.Id.report_details_list;

            var fragment = this.FragmentManager.FindFragmentById(containerID);
            if (fragment != null && fragment.Tag == "CourseDetails")
            {
                _coursefragment.RefreshDateFilter();
            }
            else if (fragment != null && fragment.Tag == "StudentsDetails")
            {
                _studentFragment.RefreshDateFilter();
            }
        }

        /// <summary>
        /// Highlights the initial tab and places its child fragment in the container; with any
        /// other viewType currentBtn stays null and nothing is placed.
        /// </summary>
        private void initFragment()
        {
            if (viewType == 0)
            {
                currentBtn = coursesBtn;
                coursesBtn.SetBackgroundResource(Resource.Drawable.team_rounded_white_text_green);
                coursesBtn.SetTextColor(Android.Graphics.Color.White);
                this.FragmentManager.BeginTransaction().Replace(Resource.Id.report_details_list, _coursefragment, "CourseDetails").Commit();
            }
            else if (viewType == 1)
            {
                currentBtn = studentsBtn;
                studentsBtn.SetBackgroundResource(Resource.Drawable.team_rounded_white_text_green);
                studentsBtn.SetTextColor(Android.Graphics.Color.White);
                this.FragmentManager.BeginTransaction().Replace(Resource.Id.report_details_list, _studentFragment, "StudentsDetails").Commit();
            }
        }

        /// <summary>
        /// Restyling must happen before currentBtn is reassigned, because updateButtonsBackground
        /// reads the previously selected button.
        /// </summary>
        private void StudentSelected(object sender, EventArgs e)
        {
            this.FragmentManager.BeginTransaction().Replace(Resource.Id.report_details_list, _studentFragment, "StudentsDetails").Commit();
            updateButtonsBackground(studentsBtn);
            currentBtn = studentsBtn;
        }

        private void CourseSelected(object sender, EventArgs e)
        {
            this.FragmentManager.BeginTransaction().Replace(Resource.Id.report_details_list, _coursefragment, "CourseDetails").Commit();
            updateButtonsBackground(coursesBtn);
            currentBtn = coursesBtn;
        }

        /// <summary>
        /// Only moves the highlight; no child fragment is swapped in.
        /// </summary>
        private void DepartmentSelected(object sender, EventArgs e)
        {
            updateButtonsBackground(deptBtn);
            currentBtn = deptBtn;
        }

        private void InstructorSelected(object sender, EventArgs e)
        {
            updateButtonsBackground(instrBtn);
            currentBtn = instrBtn;
        }

        /// <summary>
        /// Reselecting the current button changes nothing; otherwise the new button gets the green
        /// background and white text, and the previous one gets the gray background and
        /// colorFillBackground text.
        /// </summary>
        private void updateButtonsBackground(Button selected)
        {
            if (currentBtn != selected)
            {
                selected.SetBackgroundResource(Resource.Drawable.team_rounded_white_text_green);
                selected.SetTextColor(Android.Graphics.Color.White);
                currentBtn.SetBackgroundResource(Resource.Drawable.rounded_gray_bg);
                currentBtn.SetTextColor(new Color(ContextCompat.GetColor(_context, Resource.Color.colorFillBackground)));
            }
        }
    }
}
