/*
 * Pages explore category rows, one fragment per entry in the row list, each built from that row
 * value and the shared category list. Pages are 90% wide, and saved pager state is ignored so
 * fragments are rebuilt on restore.
 */
using System;
using System.Collections.Generic;
using Android.OS;
using AndroidX.Fragment.App;
using lorvora.Droid.Theme.One.Fragments;
using ZalnoFen.Model.Home;

namespace lorvora.Droid.Theme.One.Adapters
{
    public class ExploreCategoriesAdapter : FragmentStatePagerAdapter
    {
        List<int> _lstRow;
        List<Category> _lstCategory;

        public ExploreCategoriesAdapter(FragmentManager fm, List<int>lstRow, List<Category> lstCategory) : base(fm)
        {
            _lstRow = lstRow;
            _lstCategory = lstCategory;
        }

        public override int Count => _lstRow != null ? _lstRow.Count : 0;

        /// <summary>
        /// The row value at this position and the whole category list go into a new fragment.
        /// </summary>
        public override Fragment GetItem(int position)
        {
            return ExploreCategoriesFragment.NewInstance(_lstRow[position], _lstCategory);
        }

        public override float GetPageWidth(int position)
        {
            return 0.9f;
        }

        public override IParcelable SaveState()
        {
            return null;
        }

        /// <summary>
        /// Restore errors are caught and discarded, leaving the pager to rebuild its pages from the
        /// constructor data.
        /// </summary>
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
