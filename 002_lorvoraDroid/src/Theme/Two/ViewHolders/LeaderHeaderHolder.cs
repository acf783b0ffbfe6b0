/*
 * Wraps a header row and exposes its one TextView, headerTextView, through the property noData.
 */
using Android.Views;
using Android.Widget;
using AndroidX.RecyclerView.Widget;

namespace lorvora.Droid.Theme.Two.ViewHolders
{
    public class LeaderHeaderHolder : RecyclerView.ViewHolder
    {
        public TextView noData { get; set; }
        public LeaderHeaderHolder(View view) : base(view)
    {
      noData = (TextView)view.FindViewById(Resource.Id.headerTextView);
    }
  }
}
