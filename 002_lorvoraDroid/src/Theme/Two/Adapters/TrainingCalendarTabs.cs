/*
 * Draws tab labels taken from the card_tabs string array. Each tab is half the screen width wide,
 * and the tab at the selected position is highlighted. A tap on another tab moves the selection,
 * rebinds the old and new rows, and sends the new index to the listener. Here the selection is
 * kept as a position.
 */
using System;
using System.Collections.Generic;
using AndroidX.Core.Content;
using AndroidX.RecyclerView.Widget;
using Android.Content;
using Android.Graphics;
using Android.Widget;
using lorvora.Droid.Theme.Two.ViewHolders;
using ZalnoFen;
using ZalnoFen.Enumerations;
using ZalnoFen.Model;
using Android.Views;

namespace lorvora.Droid.Theme.Two.Adapters
{
    public class TrainingCalendarTabs : RecyclerView.Adapter
    {
        private Context _context;
        private string[] tabTypes;
        private IShelfItemClickListener _listener;
        Dictionary<CalendarAssignmentTabs, List<Assignment>> _dashboardData;
        /// <summary>
        /// Position of the selected tab, compared directly with each row's position when binding.
        /// </summary>
        private int _selectedCardIndex;
        private int _previousSelection;
        public TrainingCalendarTabs(Context context, Dictionary<CalendarAssignmentTabs, List<Assignment>> dashboardData, IShelfItemClickListener listener, int selectedIndex = 0)
        {
            _context = context;
            // The number of tabs and their labels come only from this resource array.
            tabTypes = _context.Resources.GetStringArray(Resource.Array.card_tabs);
            _dashboardData = dashboardData;
            _listener = listener;
            _selectedCardIndex = selectedIndex;
        }

        /// <summary>
        /// Every row uses the same view type, so a single holder layout serves all tabs.
        /// </summary>
        public override int GetItemViewType(int position)
        {
            return 0;
        }

        /// <summary>
        /// Ignores taps on the tab that is already selected. Example: selected 0 and tapped 1 gives
        /// _previousSelection 0 and _selectedCardIndex 1. Both rows are rebound and the listener
        /// receives (1, 10, null).
        /// </summary>
        void OnClick(int pos, int viewType)
        {
            if (_listener != null && pos != _selectedCardIndex)
            {
                _previousSelection = _selectedCardIndex;
                _selectedCardIndex = pos;
                NotifyItemChanged(_previousSelection);
                NotifyItemChanged(_selectedCardIndex);
                _listener.OnShelfItemClicked(_selectedCardIndex, 10, null);
            }
        }

        public override int ItemCount => tabTypes.Length;

        public override void OnBindViewHolder(RecyclerView.ViewHolder holder, int position)
        {
            var viewHolder = holder as AssignmentTabsHolder;
            viewHolder.Title.Text = tabTypes[position];
            SetStyle(position == _selectedCardIndex, viewHolder);
        }

        public override RecyclerView.ViewHolder OnCreateViewHolder(ViewGroup parent, int viewType)
        {

            var view = LayoutInflater.From(parent.Context).Inflate(Resource.Layout.item_assignment_card_tab, parent, false);
            // Each tab gets half the display width in pixels. For example, a 1080 px wide display
            // gives 540 px per tab.
            view.LayoutParameters.Width = getScreenWidth() / 2;
            return new AssignmentTabsHolder(view, OnClick);
        }

        /// <summary>
        /// A selected tab gets bold ipc_red text and a visible indicator. Other tabs get normal
        /// nav_black text with the indicator Invisible, which keeps its space so the layout does
        /// not shift.
        /// </summary>
        void SetStyle(bool selected, AssignmentTabsHolder viewHolder)
        {
          
            if (selected == true)
            {
                viewHolder.Title.SetTypeface(null, TypefaceStyle.Bold);
                viewHolder.Title.SetTextColor(new Android.Graphics.Color(ContextCompat.GetColor(_context, Resource.Color.ipc_red)));
                viewHolder.IndicatorView.Visibility = ViewStates.Visible;
            }
            else
            {
                viewHolder.Title.SetTypeface(null, TypefaceStyle.Normal);
                viewHolder.Title.SetTextColor(new Android.Graphics.Color(ContextCompat.GetColor(_context, Resource.Color.nav_black)));
                viewHolder.IndicatorView.Visibility = ViewStates.Invisible;
            }
        }

        /// <summary>
        /// Uses the full display width from the resources, not the width of the parent view.
        /// </summary>
        public int getScreenWidth()
        {
            return _context.Resources.DisplayMetrics.WidthPixels;
        }
    }
}
