/*
 * Fills a dropdown list with plain strings, one reports_dropdown_item row each, and shows a
 * separator under every row except the last.
 */
using System;
using System.Collections.Generic;
using Android.Content;
using Android.Views;
using Android.Widget;
using lorvora.Droid;

namespace lorvora.Droid.Portal.Adapters.Reports
{
    public class DateDialogListAdapter: BaseAdapter
    {
        Context _context;
        List<string> listOfItems;

        public DateDialogListAdapter(Context context, List<string> items)
        {
            this._context = context;
            this.listOfItems = items;
        }
        public override long GetItemId(int position)
        {
            return position;
        }

        /// <summary>
        /// Count reads the list passed to the constructor, so that list must not be null.
        /// </summary>
        public override int Count => listOfItems.Count;

        public override View GetView(int position, View convertView, ViewGroup parent)
        {
            string cp = listOfItems[position];
            View view = convertView;
            // A recycled convertView is reused, and a new row is inflated only when none is
            // supplied.
            if (view == null)
            {
                view = LayoutInflater.From (parent.Context).Inflate (Resource.Layout.reports_dropdown_item , null);

            }
            // The separator on the last row is set to Invisible, not Gone, so the row keeps its
            // height. Reused rows are reset to Visible in the else branch.
            if (position == listOfItems.Count - 1)
            {
                view.FindViewById<View>(Resource.Id.dateRangeSeparator).Visibility = ViewStates.Invisible;
            }
            else
            {
                view.FindViewById<View>(Resource.Id.dateRangeSeparator).Visibility = ViewStates.Visible;
            }
            view.FindViewById<TextView>(Resource.Id.dateRangeTextview).Text = cp;

            return view;


        }
        /// <summary>
        /// Returns null for every position; item text is available only from the list given to the
        /// constructor.
        /// </summary>
        public override Java.Lang.Object GetItem(int position)
        {
            return null;
        }

       
    }
}
