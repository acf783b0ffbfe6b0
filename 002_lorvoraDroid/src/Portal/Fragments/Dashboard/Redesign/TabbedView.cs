/*
 * Hosts the dashboard's two tabs, assignments and library, in a ViewPager linked to a TabLayout.
 * Once the view exists, SetupViewPager puts both child fragments into a ViewPagerAdapter on the
 * ChildFragmentManager and restores the tab index saved in shared preferences. Page selections are
 * passed to Utils.HandleDashboardTabSelection.
 */
using System;
using Android.App;
using Android.Graphics;
using Android.OS;
using Android.Views;
using AndroidX.Fragment.App;
using AndroidX.ViewPager.Widget;
using AndroidX.Core.App;
using AndroidX.Core.Content;
using AndroidX.RecyclerView.Widget;
using lorvora.Droid.Interface;
using lorvora.Droid.Portal.Adapters;
using lorvora.Droid.Portal.ItemDecoration;
using lorvora.Droid.Receivers;
using ZalnoFen;
using ZalnoFen.Enumerations;
using ZalnoFen.Model;
using ZalnoFen.offline;
using Newtonsoft.Json;
using lorvora.Droid.Activities;
using lorvora.Droid.Helpers;
using Google.Android.Material.Tabs;
using Android.Webkit;
using Android.Content;
using ZalnoFen.Model.Dashboard;
using Toolbar = AndroidX.AppCompat.Widget.Toolbar;

namespace lorvora.Droid.Portal.Fragments.Dashboard.Redesign
{
    public class TabbedView : global::AndroidX.Fragment.App.Fragment, global::AndroidX.ViewPager.Widget.ViewPager.IOnPageChangeListener
    {
        private TabLayout _tabLayout;
        private ViewPager _viewPager;

        private Portal.Fragments.Dashboard.Redesign.MyAssignment _myAssignments;

        private Portal.Fragments.Dashboard.Redesign.MyLibrary _myLibrary;

        private ViewPagerAdapter _viewPagerAdapter;
        
      
        public override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);
        }

        public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
        {
           return  inflater.Inflate(Resource.Layout.tab_view_design, container, false); 
        }

        public void OnPageScrolled(int position, float positionOffset, int positionOffsetPixels)
        {
        }

        public void OnPageScrollStateChanged(int state)
        {
        }

        /// <summary>
        /// Only selection is acted on; the scroll callbacks above are empty.
        /// </summary>
        public void OnPageSelected(int position)
        {
            Utils.HandleDashboardTabSelection(position);
        }
        
        public override void OnViewCreated(View view, Bundle savedInstanceState)
        {
            base.OnViewCreated(view, savedInstanceState);
            InitializeElements(view);
            SetupViewPager();
        }

        private void InitializeElements(View view)
        {
            
            _tabLayout = view.FindViewById<TabLayout>(Resource.Id.dash_types);
            _viewPager = view.FindViewById<ViewPager>(Resource.Id.dash_viewpager);
           
        }
        
        private void SetupViewPager()
        {
            _myAssignments = new MyAssignment();
            _myLibrary = new MyLibrary();

            // The listener is added before the saved item is set, so that selection also reaches
            // OnPageSelected.
            _viewPager.AddOnPageChangeListener(this);
            _viewPagerAdapter = new ViewPagerAdapter(ChildFragmentManager);
            // The order of AddFragment fixes the positions: 0 is assignments and 1 is library. The
            // saved index refers to these positions.
            _viewPagerAdapter.AddFragment(_myAssignments, Resources.GetString(Resource.String.my_assignments));
            _viewPagerAdapter.AddFragment(_myLibrary, Resources.GetString(Resource.String.my_library));
            // Defaults to 0, the assignments tab, when nothing is saved. The value must be 0 or 1
            // to match a tab added above.
            int dashTabPosition = Application.Context.GetSharedPreferences(Const.DASH_TAB_PREFERENCE, FileCreationMode.Private)
                    .GetInt(Const.DASH_SELECTION, 0);
            _viewPager.SetCurrentItem(dashTabPosition, true);
            // SetupWithViewPager also follows the adapter assigned on the next line and builds the
            // tabs from its titles. The explicit Select then runs only once those tabs exist.
            _tabLayout.SetupWithViewPager(_viewPager);
            _viewPager.Adapter = _viewPagerAdapter;
            _tabLayout.GetTabAt(dashTabPosition).Select();
        }
        
    }
}
