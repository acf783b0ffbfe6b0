/*
 * Supplies a ViewPager with one ExploreHeaderFragment per Banner and passes each fragment a
 * callback that forwards taps to the shelf click listener. Every page is 90% of the pager's width,
 * and page state is not saved. SetProductItems swaps in a new banner list and refreshes the pages.
 */
using System.Collections.Generic;
using System;
using Android.Content;
using Android.Graphics.Drawables;
using Android;
using ZalnoFen;
using ZalnoFen.Model.Home;
using lorvora.Droid.Theme.One.Fragments;
using AndroidX.Fragment.App;

namespace lorvora.Droid.Portal.Adapters.Explore
{
    public class ExploreHeaderAdapter : FragmentStatePagerAdapter
    {
        private IShelfItemClickListener _clickListener;
        private List<Banner> _lstexploreheader;
        public ExploreHeaderAdapter(FragmentManager fm, List<Banner> lstexploreheader, IShelfItemClickListener clickListener)
            : base(fm)
        {
            _clickListener = clickListener;
            _lstexploreheader = lstexploreheader;
        }

        /// <summary>
        /// For viewType 6, the banner at pos and the tapped view are passed on; any other viewType
        /// passes only the position.
        /// </summary>
        private void OnClick(int pos, int viewType, Android.Views.View view = null)
        {
            if (_clickListener != null)
            {
                if (viewType == 6)
                {
                    _clickListener.OnShelfItemClicked(_lstexploreheader[pos], viewType, view);
                }
                else
                {
                    _clickListener.OnShelfItemClicked(pos, viewType, null);

                }
            }
        }
        /// <summary>
        /// A null banner list gives zero pages.
        /// </summary>
        public override int Count
        {
            get
            {
                if (_lstexploreheader != null)
                    return _lstexploreheader.Count;
                return 0;
            }
        }

        /// <summary>
        /// Replaces the list reference and notifies the pager. Exceptions are only written to the
        /// console.
        /// </summary>
        public void SetProductItems(List<Banner> lstexploreheader)
        {
            try
            {
                _lstexploreheader = lstexploreheader;
                NotifyDataSetChanged();
            }
            catch (Exception e)
            {
                Console.WriteLine(e.Message);
            }
        }

        public override Fragment GetItem(int position)
        {
            return ExploreHeaderFragment.NewInstance(_lstexploreheader[position],OnClick);
        }

        /// <summary>
        /// 0.9 makes each page take 90% of the pager width, so 10% of the next page shows beside
        /// it.
        /// </summary>
        public override float GetPageWidth(int position)
        {
            return 0.9F;
        }

        /// <summary>
        /// Returning null saves no pager state. RestoreState swallows any exception that
        /// base.RestoreState throws.
        /// </summary>
        public override Android.OS.IParcelable SaveState()
        {
            return null;
        }

        public override void RestoreState(Android.OS.IParcelable state, Java.Lang.ClassLoader loader)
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
