/*
 * Shows the reader's contents screen: a ViewPager with a single tab holding a TOCFragment, titled
 * from the Contents string resource. The book and user IDs come from the starting intent's extras,
 * and the action bar's Home button closes the screen.
 */
using System;
using System.Collections.Generic;
using Android.App;
using Android.OS;
using AndroidX.AppCompat.App;
using AndroidX.ViewPager.Widget;
using AndroidX.Fragment.App;
using Android.Views;
using lorvora.Droid.Fragments;
using Realms;
using Java.Lang;
using Fragment = AndroidX.Fragment.App.Fragment;
using FragmentManager = AndroidX.Fragment.App.FragmentManager;

namespace lorvora.Droid.Activities
{
    [Activity(Label = "Content", MainLauncher = false, Theme = "@style/MyTheme.content")]
    public class ReaderContents : AppCompatActivity
    {
        /// <summary>
        /// Filled from the CurrentBookId and CurrentUserId extras in OnCreate. GetStringExtra gives
        /// null when an extra is missing.
        /// </summary>
        string _currentBookId, _currentUserId;

        public ReaderContents() { }

        protected override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);

            SetContentView(Resource.Layout.toc);
            var viewPager = (ViewPager)FindViewById(Resource.Id.viewpagerTOC);
            MyPagerAdapter adapter = new MyPagerAdapter(SupportFragmentManager);
            _currentBookId = Intent.GetStringExtra("CurrentBookId");
            _currentUserId = Intent.GetStringExtra("CurrentUserId");

            adapter.AddFragment(new TOCFragment(), this.Resources.GetString(Resource.String.Contents));
            // Keeps up to two pages on each side of the current one alive. With one fragment
            // added, the pager has only a single page.
            viewPager.OffscreenPageLimit = 2;
            viewPager.Adapter = adapter;
            viewPager.Adapter.NotifyDataSetChanged();


        }

        public override bool OnCreateOptionsMenu(IMenu menu)
        {
            MenuInflater.Inflate(Resource.Menu.toc_menu, menu);

            SupportActionBar.SetDisplayHomeAsUpEnabled(true);
            SupportActionBar.SetHomeButtonEnabled(true);
            SupportActionBar.Title = Resources.GetString(Resource.String.IPC_OFFLINE);

            return base.OnCreateOptionsMenu(menu);
        }

        public override bool OnOptionsItemSelected(IMenuItem item)
        {
            if (item.ItemId == Android.Resource.Id.Home)
            {

                this.Finish();
                return true;

            }
            // Any item other than Home falls through to the base handling.
            return base.OnOptionsItemSelected(item);

        }

        /// <summary>
        /// Holds fragments and their titles in two parallel lists that AddFragment fills together,
        /// so index i in one matches index i in the other. Count is taken from the titles list.
        /// </summary>
        private class MyPagerAdapter : FragmentPagerAdapter
        {
            List<Fragment> _fragment = new List<Fragment>();
            List<string> _fragmentTitleList = new List<string>();
            public MyPagerAdapter(FragmentManager fm) : base(fm)
            {
            }

            public void AddFragment(Fragment fragment, string title)
            {
                _fragment.Add(fragment);
                _fragmentTitleList.Add(title);
            }

            public override int Count
            {
                get { return _fragmentTitleList.Count; }
            }

            public override Fragment GetItem(int position)
            {
                return _fragment[position];
            }

            /// <summary>
            /// Titles exist only for positions 0 to 2, each read from the titles list. Any higher
            /// position gets null, so a fourth tab would have no title.
            /// </summary>
            public override ICharSequence GetPageTitleFormatted(int position)
            {
                switch (position)
                {
                    case 0:
                        return new Java.Lang.String(_fragmentTitleList[position]);
                    case 1:
                        return new Java.Lang.String(_fragmentTitleList[position]);
                    case 2:
                        return new Java.Lang.String(_fragmentTitleList[position]);
                    default:
                        return null;
                }

            }
        }
    }
}
