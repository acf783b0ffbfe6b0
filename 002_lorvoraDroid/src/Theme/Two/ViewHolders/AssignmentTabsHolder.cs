/*
 * Holds one assignment tab's title text, indicator layout and wrapper layout; tapping the wrapper
 * calls the listener with the holder's layout position and type 1.
 */
using System;
using Android.OS;
using Android.Runtime;
using Android.Views;
using Android.Widget;
using AndroidX.AppCompat.App;
using AndroidX.CardView.Widget;
using AndroidX.RecyclerView.Widget;

using AndroidX.ViewPager.Widget;
using lorvora.Droid.Portal;
using lorvora.Droid.Theme.One.Adapters;
using ZalnoFen.Model.Dashboard;

namespace lorvora.Droid.Theme.Two.ViewHolders
{
    public class AssignmentTabsHolder : RecyclerView.ViewHolder
    {
        public TextView Title { get; set; }
        public LinearLayout IndicatorView { get; set; }
        public LinearLayout Wrapper { get; set; }
        public AssignmentTabsHolder(View view, Action<int, int> listener) : base(view)
        {
            Title = (TextView)view.FindViewById(Resource.Id.title);
            IndicatorView = (LinearLayout)view.FindViewById(Resource.Id.indicator);
            Wrapper = (LinearLayout)view.FindViewById(Resource.Id.tab);
            // LayoutPosition is read at tap time, so a recycled tab reports the row it currently
            // shows.
            Wrapper.Click += (sender, e) => listener(LayoutPosition, 1);
        }
    }
}
