/*
 * Feeds a ViewPager with one SubContentFragment2 per content row, passing each page the shared
 * product list and this adapter's OnClick. OnClick reports type 3 as the tapped product's
 * ParentId. Otherwise it forwards the product, using type 2 when the incoming type is 2 or
 * OpenDetailsOrHideViewForItem(product, true) is true, and the incoming type in every other case.
 */
using Android.OS;
using AndroidX.Fragment.App;
using lorvora.Droid.Theme.One.Fragments;
using ZalnoFen;
using ZalnoFen.Model.Home;
using System;
using System.Collections.Generic;

namespace lorvora.Droid.Theme.One.Adapters
{
    public class SubContentAdapter2 : FragmentStatePagerAdapter
    {
        IShelfItemClickListener _clickListener;
        List<int> _lstContentRow;
        List<Product> _lstProducts;

        public SubContentAdapter2(FragmentManager fm, List<int> lstContentRow, List<Product> lstProducts, IShelfItemClickListener clickListener) : base(fm)
        {
            _lstProducts = lstProducts;
            _lstContentRow = lstContentRow;
            _clickListener = clickListener;
        }

        /// <summary>
        /// Positions reported by pages must index the full _lstProducts list, since OnClick reads
        /// it directly.
        /// </summary>
        private void OnClick(int pos, int viewType, Android.Views.View view = null)
        {
            if (_clickListener != null)
            {
                if (viewType == 3)
                {
                    _clickListener.OnShelfItemClicked(_lstProducts[pos].ParentId, 3, null);
                    return;
                }
                if (viewType == 2 || CommonUtils.GetInstance().OpenDetailsOrHideViewForItem(_lstProducts[pos],true))
                {
                    _clickListener.OnShelfItemClicked(_lstProducts[pos], 2, view);
                }
                else
                {
                    _clickListener.OnShelfItemClicked(_lstProducts[pos], viewType, view);
                }
            }
        }

        /// <summary>
        /// Zero pages when the row list is null.
        /// </summary>
        public override int Count => _lstContentRow != null ? _lstContentRow.Count : 0;

        public override Fragment GetItem(int position)
        {
            return SubContentFragment2.NewInstance(_lstContentRow[position], _lstProducts, OnClick);
        }
        /// <summary>
        /// A width of 0.9 lets each page show a slice of the one after it.
        /// </summary>
        public override float GetPageWidth(int position)
        {
            return 0.9f;
        }

        public override IParcelable SaveState()
        {
            // No fragment state is saved, since this returns null.
            return null;
        }

        public override void RestoreState(IParcelable state, Java.Lang.ClassLoader loader)
        {
            try
            {
                // Restore failures are caught and ignored.
                base.RestoreState(state, loader);
            }
            catch (Exception e)
            {
            }
        }
    }
}
