/*
 * Holds a tab's title view and wrapper. A tap on the wrapper calls the listener with the row's
 * current LayoutPosition and ClickType.RowContent, so the adapter learns which tab was tapped.
 */
using Android.Views;
using Android.Widget;
using AndroidX.RecyclerView.Widget;
using System;

namespace lorvora.Droid.Theme.Two.ViewHolders
{
  public class AssignmentCourseTabsHolder : RecyclerView.ViewHolder
  {
    public TextView Title { get; set; }
    public LinearLayout Wrapper { get; set; }
    public AssignmentCourseTabsHolder(View view, Action<int, int> listener) : base(view)
    {
      Title = (TextView)view.FindViewById(Resource.Id.textView);
      Wrapper = (LinearLayout)view.FindViewById(Resource.Id.wrapper);
      Wrapper.Click += (sender, e) => listener(LayoutPosition, (int)Utils.ClickType.RowContent);
    }
  }
}
