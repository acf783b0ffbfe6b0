/*
 * Runs the main tabbed screen. A bottom navigation bar puts one fragment at a time into the
 * container frame. The starting tab depends on the login state and on whether the launch URI
 * contains "/dashboard". It also listens to the Firestore document "excludelist/android": each
 * snapshot is rebuilt as JSON, stored in the shared exclude model, and may raise a one-time
 * announcement dialog. OnSaveInstanceState and OnResumeFragments toggle a flag that blocks
 * fragment commits in between, and click handlers are attached on resume and detached on pause so
 * each tap fires once.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Android.App;
using Android.Content;
using Android.Content.PM;
using Android.Content.Res;
using Android.Graphics;
using Android.Graphics.Drawables;
using Android.OS;
using Android.Runtime;
using Android.Util;
using Android.Views;
using Android.Widget;
using AndroidX.AppCompat.App;
using AndroidX.Core.App;
using AndroidX.Fragment.App;
using Firebase.Firestore;
using Google.Android.Material.BottomNavigation;
using ZalnoFen;
using ZalnoFen.Model;
using lorvora.Droid.BandwidthConnectivity;
using lorvora.Droid.Interface;
using lorvora.Droid.Portal.Fragments.Dashboard;
using lorvora.Droid.Theme.One.Activity;
using lorvora.Droid.Theme.One.Fragments;
using lorvora.Droid.Theme.Two.Fragments;
using Newtonsoft.Json;
using Fragment = AndroidX.Fragment.App.Fragment;
using Toolbar = AndroidX.AppCompat.Widget.Toolbar;

namespace lorvora.Droid.Portal.Activities
{
    [Activity(Label = "MedLern", Theme = "@style/Theme.BookShelf", ScreenOrientation = ScreenOrientation.Portrait, WindowSoftInputMode = SoftInput.AdjustPan)]
    public class BookshelfActivity : BaseActivity, INavigationListener, IEventListener
    {

        BottomNavigationView _bottomNavigationView;
        FrameLayout _containerFrame;
        Toolbar _toolbar;
        TextView _toolbarTitle;
        private string _fragmentTag;
        private Fragment _fragment;
        private Fragment _currentFragment;
        private Toolbar toolbar;
        private LinearLayout lnrSearch;
        private ImageView imgLogo;
        private ImageView imgClose;
        private ImageView imgSearchIcon;

        private Button btnLogin;
        private RelativeLayout rltMenu;
        private EditText edtSearchView;

        /// <summary>
        /// Set in OnSaveInstanceState and cleared in OnResumeFragments. While it is true, tab
        /// changes skip their fragment commit.
        /// </summary>
        bool OnSavedInstanceExecuted = false;

        FirebaseFirestore database;
        protected override void OnCreate(Bundle savedInstanceState)
        {
            // The saved bundle is not handed to the base class. Tab selection further down builds
            // the visible fragment again.
            base.OnCreate(null);
            SetContentView(Resource.Layout.activity_bookshelf);
            // Kept for the deep-link check below, which picks the dashboard tab when the URI
            // mentions it.
            Android.Net.Uri intentData = Intent.Data;
            toolbar = FindViewById<Toolbar>(Resource.Id.toolbar);
            SetUpActionBar(toolbar);
            lnrSearch = FindViewById<LinearLayout>(Resource.Id.lnrSearch);
            imgClose = FindViewById<ImageView>(Resource.Id.imgClose);
            edtSearchView = FindViewById<EditText>(Resource.Id.edtSearchView);
            rltMenu = FindViewById<RelativeLayout>(Resource.Id.rltMenu);
            btnLogin = FindViewById<Button>(Resource.Id.btnLogin);
            imgSearchIcon = FindViewById<ImageView>(Resource.Id.imgSearchIcon);
            imgLogo = FindViewById<ImageView>(Resource.Id.imgLogo);

            // The database must be assigned before FetchandListenFireStore runs, because that
            // method dereferences it straight away.
            database = GetDataBase();
            FetchandListenFireStore();
            // The login button only appears for signed-out users.
            if (ZalnoFen.App.isLoggedIn)
                btnLogin.Visibility = ViewStates.Gone;
            else
                btnLogin.Visibility = ViewStates.Visible;

            imgLogo.Visibility = ViewStates.Visible;

            rltMenu.Visibility = ViewStates.Visible;
            imgLogo.SetImageResource(Resource.Drawable.app_ic_brand_dark);
            _bottomNavigationView = FindViewById<BottomNavigationView>(Resource.Id.navView);
            _containerFrame = FindViewById<FrameLayout>(Resource.Id.container);
            // Subscribing before SelectedItemId is assigned below means that assignment runs
            // BottomNavigationItemSelected and loads the first fragment.
            _bottomNavigationView.NavigationItemSelected += BottomNavigationItemSelected;
            // GetItem works by position, so this relies on the second menu entry being the one to
            // rename.
            _bottomNavigationView.Menu.GetItem(1).SetTitle("Home");
            _bottomNavigationView.Menu.RemoveItem(Resource.Id.more);


            // The URI is lowercased before matching, so a signed-out launch whose URI path holds
            // "/Dashboard" still opens the dashboard tab.
            if (ZalnoFen.App.isLoggedIn || (intentData != null && intentData.ToString().ToLower().Contains("/dashboard")))
            {
                _bottomNavigationView.SelectedItemId = Resource.Id.dashboard;
            }
            else
            {
                _bottomNavigationView.SelectedItemId = Resource.Id.explore;
                // Only the explore-first path drops the downloads tab, so signed-out users without
                // a dashboard link see no downloads entry.
                _bottomNavigationView.Menu.RemoveItem(Resource.Id.downloads);
            }

            // Runs after the menu edits above, so it covers only the items that remain.
            BottomNavigationViewHelper.RemoveShiftMode(_bottomNavigationView);
            Utils.HandleDashboardTabSelection(0);

            CommonUtils.GetInstance().InitiateSync();
            CommonUtils.GetInstance().FetchAppVersionDetails();
        }
        public FirebaseFirestore GetDataBase()
        {
            // Initializes the Firebase app with this activity as context and returns the Firestore
            // instance bound to that app.
            return FirebaseFirestore.GetInstance(Firebase.FirebaseApp.InitializeApp(this));
        }

        private void FetchandListenFireStore()
        {
            // Passing this activity as the listener routes every snapshot of the document,
            // including the first, into OnEvent.
            database
                    .Collection("excludelist")
                    .Document("android")
                    .AddSnapshotListener(this);
        }

        protected override void OnResume()
        {
            try
            {
                // Sync is started here as well as in OnCreate, so coming back to the screen
                // refreshes data.
                CommonUtils.GetInstance().InitiateSync();
                base.OnResume();
                NetworkStatusMonitor.GetNetworkStatus().PassContext(this, false, false);
                // Paired with the removals in OnPause; without them each resume would add another
                // handler and one tap would open several activities.
                imgSearchIcon.Click += ImgSearchIcon_Click;
                btnLogin.Click += BtnLogin_Click;
            }
            catch (Exception e)
            {
                System.Console.WriteLine(e.Message);
            }
        }
        /// <summary>
        /// Fragment state is live again at this point, so the flag is cleared to let tab changes
        /// commit transactions.
        /// </summary>
        protected override void OnResumeFragments()
        {
            base.OnResumeFragments();
            OnSavedInstanceExecuted = false;
            InvalidateOptionsMenu();
        }

        protected override void OnPause()
        {
            try
            {
                base.OnPause();
                imgSearchIcon.Click -= ImgSearchIcon_Click;
                btnLogin.Click -= BtnLogin_Click;
            }
            catch (Exception e)
            {
                System.Console.WriteLine(e.Message);
            }
        }
        private void ImgSearchIcon_Click(object sender, EventArgs e)
        {
            try
            {
                StartActivity(typeof(SearchActivity));
            }
            catch (Exception ex)
            {
                System.Console.WriteLine(ex.Message);
            }
        }

        private void BtnLogin_Click(object sender, EventArgs e)
        {
            try
            {
                StartActivity(typeof(Login));
            }
            catch (Exception ex)
            {
                System.Console.WriteLine(ex.Message);
            }
        }

        public override void OnRestoreInstanceState(Bundle savedInstanceState, PersistableBundle persistentState)
        {
            base.OnRestoreInstanceState(savedInstanceState, persistentState);

        }

        /// <summary>
        /// Explore always pops back to the "Home" entry and builds a fresh explore fragment,
        /// choosing the B2C version when CommonUtils reports B2C. Dashboard, More and Downloads
        /// first pop back to their tagged entry. If that pop finds the entry, the fragment already
        /// registered under the tag is reused; otherwise a new one is created. A replace is then
        /// committed only when the chosen fragment's type differs from the recorded current one.
        /// </summary>
        void BottomNavigationItemSelected(object obj, BottomNavigationView.NavigationItemSelectedEventArgs args)
        {
            try
            {
                if (args.Item.ItemId == Resource.Id.explore)
                {
                    string title = Resources.GetString(Resource.String.my_learning);
                    _fragmentTag = "Home";
                    // With flags 0 the pop is not inclusive: entries above "Home" are removed and
                    // the "Home" entry stays.
                    SupportFragmentManager.PopBackStackImmediate(_fragmentTag, 0);
                    if (CommonUtils.GetInstance().IsB2C())
                    {
                        _fragment = new B2CExploreFragment();
                    }
                    else
                    {
                        _fragment = new ExploreFragment();
                    }
                }
                else
                {
                    string x = args.Item.TitleFormatted.ToString();
                }

                if (args.Item.ItemId == Resource.Id.dashboard)
                {
                    _fragmentTag = "Dashboard";
                    // A false result means no "Dashboard" entry is on the stack, so a new
                    // Dashboard is built. If an earlier Dashboard entry exists, the pop returns
                    // true and that instance is fetched by tag.
                    if (!(SupportFragmentManager.PopBackStackImmediate(_fragmentTag, 0)))
                    {
                        _fragment = new Dashboard();
                    }
                    else
                    {
                        _fragment = SupportFragmentManager.FindFragmentByTag(_fragmentTag);
                    }
                }
                else if (args.Item.ItemId == Resource.Id.more)
                {
                    _fragmentTag = "More";
                    if (!(SupportFragmentManager.PopBackStackImmediate(_fragmentTag, 0)))
                    {
                        _fragment = new Settings();
                    }
                    else
                    {
                        _fragment = SupportFragmentManager.FindFragmentByTag(_fragmentTag);
                    }
                }
                else if (args.Item.ItemId == Resource.Id.downloads)
                {
                    _fragmentTag = "Downloads";
                    if (!(SupportFragmentManager.PopBackStackImmediate(_fragmentTag, 0)))
                    {
                        _fragment = new Downloads();
                    }
                    else
                    {
                        _fragment = SupportFragmentManager.FindFragmentByTag(_fragmentTag);
                    }
                }
                // When no current fragment has been recorded, the chosen fragment is committed.
                if (_currentFragment == null || _fragment.GetType() != _currentFragment.GetType())
                {
                    //To restrict state loss exception while rotating
                    if (!OnSavedInstanceExecuted)
                        //To maintain single fragment, first finish the existing fragment
                        SupportFragmentManager.BeginTransaction()
                          .SetCustomAnimations(Resource.Animation.abc_fade_in, Resource.Animation.abc_fade_out)
                          .Replace(Resource.Id.container, _fragment, _fragmentTag)
                                       .AddToBackStack(_fragmentTag)
                                       .Commit();
                }
            }
            catch (Exception e)
            {
            }
        }

        public override void OnBackPressed()
        {
            HandleBackPressed();
        }

        /// <summary>
        /// Back only pops a stack inside the "Report" fragment, and only when its
        /// "AssignmentDetailsContent" child is visible. Every other case sends the user to the home
        /// screen and leaves this activity in place.
        /// </summary>
        public void HandleBackPressed()
        {
            Fragment currentFragment = SupportFragmentManager.FindFragmentById(Resource.Id.container);
            if (currentFragment != null && currentFragment.Tag == "Report")
            {
                Fragment childFragment = currentFragment.ChildFragmentManager.FindFragmentByTag("AssignmentDetailsContent");
                if (childFragment != null && childFragment.IsVisible)
                {
                    currentFragment.ChildFragmentManager.PopBackStack();
                }
                else
                {
                    MinimizeApp();
                }
            }
            else
            {
                MinimizeApp();
            }
        }
        public void MinimizeApp()
        {
            // Starts the launcher's home screen as a new task instead of finishing this activity,
            // so returning to the app lands on the same tab.
            Intent a = new Intent(Intent.ActionMain);
            a.AddCategory(Intent.CategoryHome);
            a.SetFlags(ActivityFlags.NewTask);
            StartActivity(a);
        }
        public void ToggleTitle(bool visibility)
        {
            // Gone removes the title from layout, so other toolbar views can take its space.
            _toolbarTitle.Visibility = visibility ? ViewStates.Visible : ViewStates.Gone;
        }
        public void NavigateToDownloads()
        {
            // Setting the selection fires BottomNavigationItemSelected, which loads the Downloads
            // fragment.
            _bottomNavigationView.SelectedItemId = Resource.Id.downloads;
        }
        protected override void OnSaveInstanceState(Bundle outState)
        {
            // Activity lifecycle method to hault fragment transactions
            base.OnSaveInstanceState(outState);
            // Set after the base call. Any commit from now until OnResumeFragments would throw a
            // state-loss exception.
            OnSavedInstanceExecuted = true;
        }
        public void OnEvent(Java.Lang.Object value, FirebaseFirestoreException error)
        {
            try
            {
                // Firestore returns null Data for a document that does not exist, and that case
                // leaves the exclude model untouched.
                var snashShot = value.JavaCast<DocumentSnapshot>();
                if (snashShot != null && snashShot.Data != null)
                {
                    var resultValue = snashShot.Data;
                    // The Java map is rebuilt as JSON text so Json.NET can fill the ExcludeData
                    // model.
                    ZalnoFen.App.ExcludeDataModel = JsonConvert.DeserializeObject<ExcludeData>(DictionaryToString(snashShot.Data));
                    if (ZalnoFen.App.ExcludeDataModel.show_calrabex && !ZalnoFen.App.CalraBexPopupShown)
                    {
                        // The flag is set before the dialog opens, so later snapshots skip the
                        // announcement while the flag remains true.
                        ZalnoFen.App.CalraBexPopupShown = true;
                        Utils.ShowDialog(this, "Announcement", GetString(Resource.String.can_access_your_products_via_medlern), "Close", false, false, true, null, false, false);
                    }
                }
            }
            catch(Exception e)
            {
            }
        }

        /// <summary>
        /// Builds JSON object text by hand. Each key is wrapped in quotes, and each value is
        /// serialized with Json.NET and followed by ", ". TrimEnd then strips the final comma and
        /// space. For example, one entry show_calrabex=true gives "{\"show_calrabex\" : true}". An
        /// empty dictionary gives "{}".
        /// </summary>
        public string DictionaryToString(System.Collections.Generic.IDictionary<string, Java.Lang.Object> dictionary)
        {
            string dictionaryString = "{";
            foreach (KeyValuePair<string, Java.Lang.Object> keyValues in dictionary)
            {
                dictionaryString += "\"" + keyValues.Key + "\" : " + JsonConvert.SerializeObject(keyValues.Value) + ", ";
            }
            return dictionaryString.TrimEnd(new char[] { ',', ' ' }) + "}";
        }

        public static class BottomNavigationViewHelper
        {
            public static void RemoveShiftMode(BottomNavigationView view)
            {
                // The first child of the bottom navigation view is treated as its menu view.
                BottomNavigationMenuView menuView = (BottomNavigationMenuView)view.GetChildAt(0);

                try
                {
                    // Uses reflection to turn off the private shifting-mode field, so every item
                    // keeps its label and width. If the field is absent, the NoSuchFieldException
                    // handler logs it and the bar stays unchanged.
                    Java.Lang.Reflect.Field shiftingMode = menuView.Class.GetDeclaredField("mShiftingMode");
                    shiftingMode.Accessible = true;
                    shiftingMode.SetBoolean(menuView, false);
                    shiftingMode.Accessible = false;

                    for (int i = 0; i < menuView.ChildCount; i++)
                    {
                        BottomNavigationItemView item = (BottomNavigationItemView)menuView.GetChildAt(i);
                        // Re-applying each item's own checked state makes the items redraw under
                        // the new mode.
                        item.SetChecked(item.ItemData.IsChecked);
                    }
                }
                catch (Java.Lang.NoSuchFieldException e)
                {
                    Console.WriteLine("BottomNav Unable to get shift mode field:" + e);
                }
                catch (Java.Lang.IllegalAccessException e)
                {
                    Console.WriteLine("BottomNav Unable to change value of shift mode:" + e);
                }
            }
        }
    }
}
