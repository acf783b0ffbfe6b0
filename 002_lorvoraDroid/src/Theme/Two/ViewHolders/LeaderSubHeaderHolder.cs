/*
 * Wraps a sub-header row view with no lookups or tap handling, so the view stays as inflated.
 */
using Android.Views;
using Android.Widget;
using AndroidX.RecyclerView.Widget;

namespace lorvora.Droid.Theme.Two.ViewHolders
{
    public class LeaderSubHeaderHolder : RecyclerView.ViewHolder
    {
        public LeaderSubHeaderHolder(View view) : base(view)
    {
    }
  }
}
