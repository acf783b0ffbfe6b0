using Android.Content;
using Android.Graphics;
using Android.Views;
using AndroidX.RecyclerView.Widget;

namespace lorvora.Droid.Theme.Two
{
  /// <summary>
  /// Puts an equal gap of `space` pixels around the items in a list.
  /// </summary>
  public class SpacesItemDecoration : RecyclerView.ItemDecoration
  {
    private int space;

    public SpacesItemDecoration(int space)
    {
      this.space = space;
    }

    public override void GetItemOffsets(Rect outRect, View view, RecyclerView parent, RecyclerView.State state)
    {
     

      // Each item gets left, right and bottom space. The top space is added only on the first
      // item, so with space 8 the gap between rows stays 8 and not 16.
      outRect.Left = space;
      outRect.Right = space;
      outRect.Bottom = space;

      // Add top margin only for the first item to avoid double space between items
      if (parent.GetChildLayoutPosition(view) == 0)
        outRect.Top = space;
      else
        outRect.Top = 0;
    }
  }
}
