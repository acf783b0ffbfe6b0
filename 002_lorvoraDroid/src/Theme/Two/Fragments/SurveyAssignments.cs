/*
 * Reads the survey assignments from the local store, grouped by tab, and shows the list for the
 * chosen tab. The views are found in OnViewCreated, and OnResume relies on them. Each OnResume
 * reloads the groups, rebuilds the tab strip around the current tab and fills the list. Choosing a
 * tab changes only the list.
 */
using System.Collections.Generic;
using Android.OS;
using Android.Views;
using Android.Widget;
using AndroidX.Fragment.App;
using AndroidX.RecyclerView.Widget;
using lorvora.Droid.Theme.Two.Adapters;
using ZalnoFen;
using ZalnoFen.Enumerations;
using ZalnoFen.Model;
using ZalnoFen.offline;

namespace lorvora.Droid.Theme.Two.Fragments
{
    /// <summary>
    /// The learner's surveys: ongoing, upcoming and past tabs over the survey cards. The lists are
    /// read again on resume, so a survey answered in the feedback screen moves on.
    /// </summary>
    public class SurveyAssignments : Fragment, IShelfItemClickListener
    {
        /// <summary>
        /// Kept across resumes, so coming back from another screen reopens the tab last chosen. It
        /// starts on Ongoing.
        /// </summary>
        private SurveyAssignmentTabs _selectedTab = SurveyAssignmentTabs.Ongoing;
        /// <summary>
        /// Replaced on every OnResume. A tab with no entry here shows as an empty list.
        /// </summary>
        private Dictionary<SurveyAssignmentTabs, List<Assignment>> _surveys;
        private RecyclerView _tabs;
        private RecyclerView _list;
        private TextView _emptyText;

        public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
        {
            return inflater.Inflate(Resource.Layout.fragment_tabbed_list, container, false);
        }

        public override void OnViewCreated(View view, Bundle savedInstanceState)
        {
            base.OnViewCreated(view, savedInstanceState);
            _tabs = view.FindViewById<RecyclerView>(Resource.Id.tabs_recycler);
            _list = view.FindViewById<RecyclerView>(Resource.Id.list_recycler);
            _emptyText = view.FindViewById<TextView>(Resource.Id.list_empty_text);
            _tabs.SetLayoutManager(new LinearLayoutManager(Context, LinearLayoutManager.Horizontal, false));
            _list.SetLayoutManager(new LinearLayoutManager(Context));
        }

        public override void OnResume()
        {
            base.OnResume();
            _surveys = DBService.GetDB().FetchSurveyAssignments();
            // Rebuilt with the current tab so the strip's selection matches the list shown.
            _tabs.SetAdapter(new SurveyTabs(Context, this, _selectedTab));
            ShowSelectedTab();
        }

        private void ShowSelectedTab()
        {
            List<Assignment> assignments;
            // A null dictionary or a missing tab both fall back to an empty list, so the adapter
            // still gets a list and the empty text appears.
            if (_surveys == null || !_surveys.TryGetValue(_selectedTab, out assignments))
            {
                assignments = new List<Assignment>();
            }
            _list.SetAdapter(new SurveysAdapter(Context, assignments, _selectedTab, this));
            _emptyText.Visibility = assignments.Count == 0 ? ViewStates.Visible : ViewStates.Gone;
        }

        /// <summary>
        /// Only the tab strip reports here (code 1001, with the chosen tab); the survey cards open
        /// their feedback themselves.
        /// </summary>
        public void OnShelfItemClicked(object obj, int viewType, object view = null)
        {
            if (viewType == ItemType.Tabs)
            {
                // Set before ShowSelectedTab, which reads the field to pick the list.
                _selectedTab = (SurveyAssignmentTabs)obj;
                ShowSelectedTab();
            }
        }
    }
}
