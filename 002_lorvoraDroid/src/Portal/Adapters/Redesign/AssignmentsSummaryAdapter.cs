/*
 * Shows a fixed row of six summary cards, each pairing a title from a string array with a count
 * looked up by the same position in a CourseCardTypes map. One card is highlighted as selected,
 * and SetSelectionIndex moves the highlight by rebinding only the old and new cards. Clicks go
 * straight to the listener with the card's position.
 */
using System;
using Android.Content;
using Android.OS;
using Android.Views;
using AndroidX.RecyclerView.Widget;
using lorvora.Droid.Portal.ViewHolders;
using ZalnoFen;
using ZalnoFen.Enumerations;
using System.Collections.Generic;
using Android.Graphics;
using AndroidX.Core.Content;
using Newtonsoft.Json;
using ZalnoFen.offline;

namespace lorvora.Droid.Portal.Adapters.Redesign
{
    public class AssignmentsSummaryAdapter : RecyclerView.Adapter
    {
        Context _context;
        int _cardWidth;
        string[] _cardTypes;
        Dictionary<CourseCardTypes, int> _dataMap;
        IShelfItemClickListener _clickHandler;
        /// <summary>
        /// Until SetSelectionIndex is first called this holds the enum's zero value, so card 0 is
        /// styled as selected.
        /// </summary>
        CourseCardTypes _selectedCardIndex;
		CourseCardTypes _previousSelection;

        public AssignmentsSummaryAdapter(Context context, int cardWidth, IShelfItemClickListener clickListener, Dictionary<CourseCardTypes, int> data)
        {
            _context = context;
            _cardWidth = cardWidth;
            _cardTypes = _context.Resources.GetStringArray(Resource.Array.course_dashboard_tab);
            _clickHandler = clickListener;
            _dataMap = data;
        }

		private void OnClick(int pos, int viewType, View view = null) 
        {
            if (_clickHandler != null)
            {
                _clickHandler.OnShelfItemClicked(pos, viewType, view);
            }
        }

		/// <summary>
		/// Always six cards, so the tab title array and the data map must both cover positions 0 to
		/// 5.
		/// </summary>
		public override int ItemCount => 6;

        public override void OnBindViewHolder(RecyclerView.ViewHolder holder, int position)
        {
            DashboardSummaryHolder h = (DashboardSummaryHolder)holder;
            if (position == (int)_selectedCardIndex) SetCardStyle(h, true);
            else SetCardStyle(h, false);

            h.Wrapper.LayoutParameters.Width = _cardWidth;
            h.Title.Text = _cardTypes[position];
            // A null map shows "-" on every card; otherwise the position is cast to
            // CourseCardTypes and used as the key.
            h.Value.Text = _dataMap == null ? "-" : _dataMap[(CourseCardTypes)position].ToString();
        }

        public override RecyclerView.ViewHolder OnCreateViewHolder(ViewGroup parent, int viewType)
        {
            return new DashboardSummaryHolder(LayoutInflater.From(parent.Context).Inflate(Resource.Layout.card_dashboard_summary, parent, false), OnClick);
        }

        public void UpdateSummaryData(Dictionary<CourseCardTypes, int> data)
        {
            _dataMap = data;
            NotifyDataSetChanged();
        }

        public void SetSelectionIndex(CourseCardTypes index) 
        { 
			_previousSelection = _selectedCardIndex;
			_selectedCardIndex = index;
            // Both the old and new cards are rebound so the old one loses its highlight; when both
            // indices match, the same card is simply rebound twice.
            NotifyItemChanged((int)_previousSelection);
			NotifyItemChanged((int)_selectedCardIndex);
        }

        /// <summary>
        /// Selected cards get the accent background with white text; all others get the tint
        /// background with black text.
        /// </summary>
        private void SetCardStyle(DashboardSummaryHolder holder, bool selected)
        {
            if (selected)
            {
                holder.Wrapper.SetCardBackgroundColor(ContextCompat.GetColor(_context, Resource.Color.colorAccent));
                SetTextColor(holder, "#FFFFFF");
            }
            else
            {
                holder.Wrapper.SetCardBackgroundColor(ContextCompat.GetColor(_context, Resource.Color.tintColor));
                SetTextColor(holder, "#000000");
            }
        }

        private void SetTextColor(DashboardSummaryHolder holder, string color)
        {
            holder.Title.SetTextColor(Color.ParseColor(color));
            holder.Value.SetTextColor(Color.ParseColor(color));
        }
    }
}
