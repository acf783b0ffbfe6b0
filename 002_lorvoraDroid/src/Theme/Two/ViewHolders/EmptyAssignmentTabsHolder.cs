/*
 * Holds a placeholder tab row that only looks up its wrapper layout; unlike AssignmentTabsHolder
 * it attaches no click handler, so tapping it does nothing.
 */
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
    public class EmptyAssignmentTabsHolder : RecyclerView.ViewHolder
    {
        public LinearLayout Wrapper { get; set; }
       
        public EmptyAssignmentTabsHolder(View view) : base(view)
        {
            Wrapper = (LinearLayout)view.FindViewById(Resource.Id.tab);
        }
    }
}
