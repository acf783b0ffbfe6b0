/*
 * Hosts a calendar fragment and two lists for the chosen day. Each date pick reloads that day's
 * assignments from the local database into _calendarData, rebuilds the tab strip with the current
 * tab marked, and shows that tab's list. A tab click only swaps the list adapter over data that is
 * already loaded. The activity is both the calendar callback and the click listener for the tab
 * and assignment rows, so all selection state lives in _selectedTab and _calendarData.
 */
using System;
using System.Collections.Generic;
using Android.App;
using Android.Content;
using Android.OS;
using AndroidX.AppCompat.App;
using AndroidX.RecyclerView.Widget;
using lorvora.Droid.CustomComponents.Calendar;
using lorvora.Droid.Portal.Activities;
using lorvora.Droid.Theme.Two.Adapters;
using ZalnoFen;
using ZalnoFen.Enumerations;
using ZalnoFen.Model;
using ZalnoFen.offline;
using Toolbar = AndroidX.AppCompat.Widget.Toolbar;

namespace lorvora.Droid.Theme.Two.Activities
{
    /// <summary>
    /// Training calendar: the month grid of CalendarFragment, and for the picked day (today at
    /// first) the assignments starting or completing on it, one tab each. An assignment opens its
    /// course details.
    /// </summary>
    [Activity(Label = "", Theme = "@style/Theme.BookShelf", ScreenOrientation = Android.Content.PM.ScreenOrientation.Portrait)]
    public class TrainingCalendarActivity : AppCompatActivity, CalendarFragment.ICalendarCallback, IShelfItemClickListener
    {
        private const string FRAGMENT_TAG = "calendar";
        private RecyclerView _tabsView;
        private RecyclerView _assignmentsView;
        private Dictionary<CalendarAssignmentTabs, List<Assignment>> _calendarData;
        /// <summary>
        /// The chosen tab is kept across date changes, so picking another day keeps showing the
        /// same tab.
        /// </summary>
        private CalendarAssignmentTabs _selectedTab = CalendarAssignmentTabs.STARTING;

        protected override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);
            SetContentView(Resource.Layout.activity_training_calendar);

            SetSupportActionBar(FindViewById<Toolbar>(Resource.Id.toolbar));
            SupportActionBar.SetDisplayHomeAsUpEnabled(true);

            _tabsView = FindViewById<RecyclerView>(Resource.Id.calendar_tabs);
            _tabsView.SetLayoutManager(new LinearLayoutManager(this, LinearLayoutManager.Horizontal, false));
            _assignmentsView = FindViewById<RecyclerView>(Resource.Id.calendar_assignments);
            _assignmentsView.SetLayoutManager(new LinearLayoutManager(this));

            // On recreation the fragment manager restores the tagged fragment, so adding it only
            // when the tag is missing avoids a second calendar.
            if (SupportFragmentManager.FindFragmentByTag(FRAGMENT_TAG) == null)
            {
                SupportFragmentManager.BeginTransaction().Replace(Resource.Id.calendar_container, new CalendarFragment(), FRAGMENT_TAG).Commit();
            }
            // Days are taken at UTC midnight, as the calendar reports them.
            OnDateSelected(new DateTimeOffset(DateTime.Today, TimeSpan.Zero));
        }

        public void OnDateSelected(DateTimeOffset date)
        {
            // ShowSelectedTab indexes this dictionary directly, so it must hold an entry for the
            // selected tab or the lookup throws KeyNotFoundException.
            _calendarData = DBService.GetDB().FetchCalenderAssignments(date);
            // The tab adapter is built again rather than updated, so the tabs follow the new day's
            // data. The selected tab is passed as its int value.
            _tabsView.SetAdapter(new TrainingCalendarTabs(this, _calendarData, this, (int)_selectedTab));
            ShowSelectedTab();
        }

        private void ShowSelectedTab()
        {
            _assignmentsView.SetAdapter(new CalendarAssignmentsAdapter(this, _calendarData[_selectedTab], _selectedTab, this));
        }

        public void OnShelfItemClicked(object obj, int viewType, object view = null)
        {
            // Type 10 is a tab of TrainingCalendarTabs, which passes the tab's index.
            if (viewType == 10)
            {
                // obj arrives as a boxed int, so it is unboxed before the enum cast.
                _selectedTab = (CalendarAssignmentTabs)(int)obj;
                ShowSelectedTab();
            }
            else if (obj is Assignment)
            {
                Assignment assignment = (Assignment)obj;
                // The details screen gets both the product id and the assignment number under the
                // FragmentArgumentKeys keys.
                Intent intent = new Intent(this, typeof(CourseDetailsActivity));
                intent.PutExtra(FragmentArgumentKeys.PRODUCT_ID, assignment.ProductId);
                intent.PutExtra(FragmentArgumentKeys.ASSIGNMENT_ID, assignment.AssignmentNumber);
                StartActivity(intent);
            }
        }

        public override bool OnSupportNavigateUp()
        {
            // Up in the toolbar acts like Back.
            OnBackPressed();
            return true;
        }
    }
}
