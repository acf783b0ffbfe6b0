/*
 * Adds even gaps around RecyclerView items by filling each item's offset rectangle according to a
 * display mode. The mode is passed to the constructor or, when it is -1, resolved from the layout
 * manager on the first offset call and then kept in the field. Gaps between neighbours are applied
 * once, and the extra edge gap is added only after the last item or the last row.
 */
using AndroidX.RecyclerView.Widget;

using Android.Views;
using Android.Graphics;


namespace lorvora.Droid.Portal.ItemDecoration
{
	public class EqualSpacingItemDecoration : RecyclerView.ItemDecoration
	{
		private int spacing;

		private int displayMode;

		public const int HORIZONTAL = 0;

		public const int VERTICAL = 1;

		public const int GRID = 2;

        public const int VERTICAL_ONE_BY_TWO = 3;

		public EqualSpacingItemDecoration(int spacing)
		{
			this.spacing = spacing;

			displayMode = -1;
		}

		public EqualSpacingItemDecoration(int spacing, int displayMode)
		{
			this.spacing = spacing;

			this.displayMode = displayMode;
		}

		public override void GetItemOffsets(Rect outRect, View view, RecyclerView parent, RecyclerView.State state)
		{
			int itemPosition = parent.GetChildViewHolder(view).AdapterPosition;

			int itemCount = state.ItemCount;

			RecyclerView.LayoutManager layoutManager = parent.GetLayoutManager();	

			SetSpacingForDirection(outRect, layoutManager, itemPosition, itemCount);
		}

		private void SetSpacingForDirection(Rect outRect, RecyclerView.LayoutManager layoutManager, int position, int itemCount)
		{
			// Resolved only once, so a later change of layout manager leaves the mode as it was.
			if (displayMode == -1)
			{
				displayMode = ResolveDisplayMode(layoutManager);
			}
				
			switch (displayMode)
			{
				case HORIZONTAL:

					outRect.Left = spacing;

					outRect.Right = position == itemCount - 1 ? spacing : 0;

					outRect.Top = spacing;

					outRect.Bottom = spacing;

					break;

				case VERTICAL:

					outRect.Left = spacing;

					outRect.Right = spacing;

					outRect.Top = spacing;

					outRect.Bottom = position == itemCount - 1 ? spacing : 0;

					break;

				// With spanCount 2, 5 items and spacing 16, lastRow is 4/2 = 2. Position 0 gets
				// left 16 and right 8, position 1 gets left 8 and right 16, and only position 4
				// gets bottom 16. A manager that is not exactly GridLayoutManager leaves the
				// rectangle unchanged.
				case GRID:

					if (layoutManager.GetType() == typeof(GridLayoutManager))
					{
						int spanCount = ((GridLayoutManager)layoutManager).SpanCount;

						int lastRow = (itemCount - 1) / spanCount;

						outRect.Left = position % spanCount == 0 ? spacing : spacing / 2;

						outRect.Top = spacing;

						outRect.Bottom = position / spanCount == lastRow ? spacing : 0;

						outRect.Right = position % spanCount == 0 ? spacing / 2 : spacing;

						break;
					}

					break;
                            
                case VERTICAL_ONE_BY_TWO:

                    outRect.Left = spacing;

                    outRect.Right = spacing;

                    outRect.Top = spacing / 2;

                    outRect.Bottom = position == itemCount - 1 ? spacing / 2 : 0;

                    break;
            }
		}

		private int ResolveDisplayMode(RecyclerView.LayoutManager layoutManager)
		{
			// This is an exact type check, so a GridLayoutManager subclass is classed by its
			// scroll direction instead.
			if (layoutManager.GetType() == typeof(GridLayoutManager))
			{
				return GRID;
			}

			if (layoutManager.CanScrollHorizontally())
			{
				return HORIZONTAL;
			}

			return VERTICAL;
		}
	}
}
