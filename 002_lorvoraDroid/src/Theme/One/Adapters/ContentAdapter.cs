/*
 * Pages a row of content fragments, one page per entry in the row list, and gives every page the
 * same product list. Each page's clicks are routed through OnClick, which picks the click type
 * before handing the product to the shelf listener. Saved pager state is discarded, so pages are
 * rebuilt from the constructor data.
 */
using System;
using System.Collections.Generic;
using Android.OS;
using Android.Views;
using AndroidX.Fragment.App;
using lorvora.Droid.Theme.One.Fragments;
using ZalnoFen;
using ZalnoFen.Model.Home;

namespace lorvora.Droid.Theme.One.Adapters
{
    public class ContentAdapter : FragmentStatePagerAdapter
    {
        List<int> _lstContentRow;
        List<Product> _lstProducts;
        IShelfItemClickListener _clickListener;

        public ContentAdapter(FragmentManager fm, List<int> lstContentRow, List<Product> lstProducts, IShelfItemClickListener clickListener) : base(fm)
        {
            _lstProducts = lstProducts;
            _lstContentRow = lstContentRow;
            _clickListener = clickListener;
        }

        /// <summary>
        /// Click types: 3 reports the product's ParentId with no view; 2, or any product the
        /// details check accepts, reports the product as type 2; anything else passes the product
        /// and type through. Nothing happens when no listener is set.
        /// </summary>
        void OnClick(int pos, int viewType, View view = null)
        {
            if (_clickListener != null)
            {
                if (viewType == 3)
                {
                    _clickListener.OnShelfItemClicked((object)_lstProducts[pos].ParentId, 3, null);
                    return;
                }
                if (viewType == 2 || CommonUtils.GetInstance().OpenDetailsOrHideViewForItem(_lstProducts[pos], true))
                {
                    _clickListener.OnShelfItemClicked((object)_lstProducts[pos], 2, view);
                    return;
                }

                _clickListener.OnShelfItemClicked((object)_lstProducts[pos], viewType, view);
            }
        }

        public override int Count => _lstContentRow != null ? _lstContentRow.Count : 0;

        public override Fragment GetItem(int position)
        {
            ContentFragment cFragment = new ContentFragment();
            cFragment.SetClickListener(OnClick);
            cFragment.SetDataSource(_lstContentRow[position], _lstProducts);
            return cFragment;
        }

        /// <summary>
        /// Each page takes 90% of the pager width, so part of the next page stays visible at the
        /// edge.
        /// </summary>
        public override float GetPageWidth(int position)
        {
            return 0.9f;
        }

        /// <summary>
        /// Returning null saves no page state, so after recreation every fragment comes from
        /// GetItem with the current data.
        /// </summary>
        public override IParcelable SaveState()
        {
            return null;
        }

        /// <summary>
        /// Any exception thrown while restoring is caught and dropped, so a failed restore leaves
        /// the pager to rebuild its pages.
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
