/*
 * Shows the training plan's course-card categories as a row of tabs, each labeled with how many
 * assignments it holds, and tracks which tab is selected. Tab i maps to the CourseCardTypes value
 * i and reads that key from the shared dashboard dictionary. Tabs with assignments get a tappable
 * holder; tabs with none get a holder with no bound data. A tap on a different tab moves the
 * selection, redraws the old and new tabs, and reports the new index to the listener with code 10.
 */
using System;
using Android.Content;
using Android.Content.Res;
using Android.Graphics;
using Android.Views;
using Android.Widget;
using AndroidX.Core.Content;
using AndroidX.RecyclerView.Widget;
using ZalnoFen;
using ZalnoFen.Enumerations;
using lorvora.Droid.Theme.Two.ViewHolders;
using ZalnoFen.Model;
using System.Collections.Generic;
using lorvora.Droid;

namespace lorvora.Droid.TrainingPlansFragments.Adapter
{
    public class TrainingPlanTabsAdapter : RecyclerView.Adapter
	{
		Context _context;
		/// <summary>
		/// Tab labels come from the coursecard_types string array, and its length is ItemCount.
		/// Each index 0..Length-1 is cast to CourseCardTypes and used as a key into _dashboardData,
		/// so every such key must be present or the dictionary indexer throws KeyNotFoundException.
		/// </summary>
		string[] _cardTypes;
        IShelfItemClickListener _listener;
        private Dictionary<CourseCardTypes, List<Assignment>> _dashboardData;
        private int _selectedCardIndex;
        private int _previousSelection;

		public TrainingPlanTabsAdapter(Context context, Dictionary<CourseCardTypes, List<Assignment>> dashboardData, IShelfItemClickListener listener, int selectedIndex =0)
        {
            _context = context;
            _cardTypes = _context.Resources.GetStringArray(Resource.Array.coursecard_types);
            _dashboardData = dashboardData;
            _listener = listener;
            _selectedCardIndex = selectedIndex;
        }

        /// <summary>
        /// The same count test is used in OnBindViewHolder, which lets that method cast the holder
        /// to AssignmentTabsHolder without checking.
        /// </summary>
        public override int GetItemViewType(int position)
        {
            if (_dashboardData[(CourseCardTypes)position].Count != 0)
                return (int)CourseTabType.Assignment;
            return (int)CourseTabType.AssignmentZero;
        }

        /// <summary>
        /// Example: tab 0 is selected and tab 2 is tapped. _previousSelection becomes 0 and
        /// _selectedCardIndex becomes 2, rows 0 and 2 are rebound so SetStyle swaps their looks,
        /// and the listener receives (2, 10). A tap on the tab that is already selected does
        /// nothing.
        /// </summary>
        void OnClick(int pos, int viewType)
        {
            if (_listener != null && pos != _selectedCardIndex)
            {
                _previousSelection = _selectedCardIndex;
                _selectedCardIndex = pos;
                NotifyItemChanged(_previousSelection);
                NotifyItemChanged(_selectedCardIndex);
                _listener.OnShelfItemClicked(_selectedCardIndex, 10);
            }
        }

        public override int ItemCount => _cardTypes.Length;

        public override void OnBindViewHolder(RecyclerView.ViewHolder holder, int position)
        {
            if (_dashboardData[(CourseCardTypes)position].Count != 0)
            {
                var viewHolder = (AssignmentTabsHolder)holder;
                // A label X whose list holds three assignments is shown as X(3).
                viewHolder.Title.Text = _cardTypes[position] + "(" + _dashboardData[(CourseCardTypes)position].Count.ToString() + ")";
                SetStyle(position == _selectedCardIndex, viewHolder);
            }
        }

        public override RecyclerView.ViewHolder OnCreateViewHolder(ViewGroup parent, int viewType)
        {
            if (viewType == (int)CourseTabType.Assignment)
                return new AssignmentTabsHolder(LayoutInflater.From(parent.Context).Inflate(Resource.Layout.training_plan_tab, parent, false), OnClick);
            return new EmptyAssignmentTabsHolder(LayoutInflater.From(parent.Context).Inflate(Resource.Layout.trainig_plan_tab_no_data, parent, false));
        }

        /// <summary>
        /// Invisible rather than Gone keeps the indicator's space in the layout, so tab widths do
        /// not change when the selection moves.
        /// </summary>
        void SetStyle(bool selected, AssignmentTabsHolder viewHolder)
        {
            if (selected)
            {
                viewHolder.Title.SetTypeface(null, TypefaceStyle.Bold);
                viewHolder.Title.SetTextColor(new Color(ContextCompat.GetColor(_context, Resource.Color.button_blue)));
                viewHolder.IndicatorView.Visibility = ViewStates.Visible;
            }
            else
            {
                viewHolder.Title.SetTypeface(null, TypefaceStyle.Normal);
                viewHolder.Title.SetTextColor(new Color(ContextCompat.GetColor(_context, Resource.Color.possible_result_points)));
                viewHolder.IndicatorView.Visibility = ViewStates.Invisible;
            }
        }
    }
}
