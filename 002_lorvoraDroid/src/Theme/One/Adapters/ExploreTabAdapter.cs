using Android.OS;
using AndroidX.Fragment.App;
using lorvora.Droid.Theme.One.Activity;
using lorvora.Droid.Theme.One.Fragments;
using ZalnoFen.Model.Home;
using ZalnoFen.offline;
using System;
using System.Collections.Generic;

namespace lorvora.Droid.Theme.One.Adapters
{
    /// <summary>
    /// One tab per site category read from the database when the adapter is built. A null result
    /// gives zero tabs.
    /// </summary>
    public class ExploreTabAdapter : FragmentStatePagerAdapter
    {
        List<Category> lstCategory = new List<Category>();
        ExploreListActivity _activity;
        int _categoryId;

        public ExploreTabAdapter(FragmentManager fm, ExploreListActivity activity, int categoryId) : base(fm)
        {
            _activity = activity;
            _categoryId = categoryId;
            lstCategory = DBService.GetDB().FetchSiteCategories();

            if (lstCategory == null)
            {
                lstCategory = new List<Category>();
            }
        }

        public override int Count => lstCategory.Count;

        public override Fragment GetItem(int position)
        {
            // If creating the fragment throws, the exception message is written to the console and
            // an empty Fragment is returned in its place.
            Fragment fragment = new Fragment();
            try
            {
                fragment = new ExploreListFragment(lstCategory[position].CategoryId);
            }
            catch(Exception e)
            {
                Console.WriteLine(e.Message);
            }
            return fragment;
        }

        public override IParcelable SaveState()
        {
            // State is not kept, and restore failures are ignored.
            return null;
        }

        public override void RestoreState(IParcelable state, Java.Lang.ClassLoader loader)
        {
            try
            {
                base.RestoreState(state, loader);
            }
            catch (Exception)
            {
            }
        }
    }
}
