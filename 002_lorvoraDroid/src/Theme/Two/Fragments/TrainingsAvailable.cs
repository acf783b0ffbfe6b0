/*
 * Lists the enrolments open to the user, grouped by enrolment state, with a horizontal tab strip
 * over a vertical list. GetInstance puts the product id into the arguments, and OnCreate reads it
 * back. OnViewCreated must run before OnResume, because OnResume uses the views it finds. Each
 * resume reloads _enrollments from the store, keeps or replaces _selectedTab, rebuilds the tab
 * strip and then shows that tab's list. A tab click only changes _selectedTab and rebuilds the
 * list from the same dictionary.
 */
using System.Collections.Generic;
using System.Linq;
using Android.OS;
using Android.Views;
using Android.Widget;
using AndroidX.Fragment.App;
using AndroidX.RecyclerView.Widget;
using lorvora.Droid.Theme.Two.Adapters;
using ZalnoFen;
using ZalnoFen.Enumerations;
using ZalnoFen.Model.Home;
using ZalnoFen.offline;

namespace lorvora.Droid.Theme.Two.Fragments
{
    /// <summary>
    /// Trainings open for enrolment, in one tab per enrolment state, for every product or for one
    /// product (product id 0 means all). A card opens the course details; the lists are read
    /// again on resume so an enrolment made there shows up.
    /// </summary>
    public class TrainingsAvailable : Fragment, IShelfItemClickListener
    {
        /// <summary>
        /// GetInstance writes the product id under this key and OnCreate reads it, so the two must
        /// match.
        /// </summary>
        private const string PRODUCT_ID = "productId";

        private int _productId;
        private EnrollmentAssignmentTabs _selectedTab = EnrollmentAssignmentTabs.Open;
        /// <summary>
        /// Null until the first OnResume, which ShowSelectedTab and the tab clicks depend on.
        /// </summary>
        private Dictionary<EnrollmentAssignmentTabs, List<Enrolments>> _enrollments;
        private RecyclerView _tabs;
        private RecyclerView _list;
        private TextView _emptyText;

        public static TrainingsAvailable GetInstance(int productId)
        {
            TrainingsAvailable fragment = new TrainingsAvailable();
            Bundle bundle = new Bundle();
            bundle.PutInt(PRODUCT_ID, productId);
            fragment.Arguments = bundle;
            return fragment;
        }

        public override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);
            // When the key is absent, GetInt yields 0, which selects all products.
            _productId = Arguments.GetInt(PRODUCT_ID);
        }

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
            // The dictionary holds only the states that have enrolments.
            _enrollments = _productId == 0 ? DBService.GetDB().FetchEnrollmentsAvailable() : DBService.GetDB().FetchEnrollmentsAvailableForProduct(_productId);
            List<EnrollmentAssignmentTabs> keyList = _enrollments.Keys.ToList();
            // If _selectedTab is Open but the keys are [Waitlisted, Closed], Waitlisted is chosen.
            // With no keys the old tab stays, and ShowSelectedTab shows the empty text.
            if (keyList.Count > 0 && !keyList.Contains(_selectedTab))
            {
                _selectedTab = keyList[0];
            }
            _tabs.SetAdapter(new TrainingEnrollmentsTab(Context, this, _selectedTab, keyList));
            ShowSelectedTab();
        }

        private void ShowSelectedTab()
        {
            List<Enrolments> enrollments;
            // A selected tab with no entry is shown as an empty list, so the empty text appears.
            if (!_enrollments.TryGetValue(_selectedTab, out enrollments))
            {
                enrollments = new List<Enrolments>();
            }
            _list.SetAdapter(new EnrollmentsAdapter(Context, enrollments, _selectedTab, this));
            _emptyText.Visibility = enrollments.Count == 0 ? ViewStates.Visible : ViewStates.Gone;
        }

        /// <summary>
        /// Only the tab strip reports here (ItemType.Tabs, with the chosen tab); the cards open the
        /// details themselves.
        /// </summary>
        public void OnShelfItemClicked(object obj, int viewType, object view = null)
        {
            if (viewType == ItemType.Tabs)
            {
                // Since the tab strip is the only source of this view type, obj is expected to be
                // the tab.
                _selectedTab = (EnrollmentAssignmentTabs)obj;
                ShowSelectedTab();
            }
        }
    }
}
