/*
 * Displays a leaderboard as a header row, a subheader row and then one card per entry. List
 * positions 0 and 1 are the two header rows, so entry i is shown at position i + 2. The header
 * hides its no-data view when any entry's name equals the leader string resource. Entry cards are
 * coloured by whether the entry's name matches that same string and by rank.
 */
using System;
using System.Collections.Generic;
using Android.Content;
using Android.Graphics;
using Android.Views;
using Android.Widget;
using AndroidX.RecyclerView.Widget;
using ZalnoFen;
using ZalnoFen.Model;
using ZalnoFen.Model.Dashboard;
using lorvora.Droid.Theme.Two.ViewHolders;

namespace lorvora.Droid.Theme.Two.Adapters
{
    public class LeaderBoardAdapter : RecyclerView.Adapter
    {
        private Context _context;
        private List<LeaderBoard> _leaderboardData = null;
        /// <summary>
        /// Extra top padding, read from a dimension resource, applied to a single entry card in
        /// FillDataCells.
        /// </summary>
        private int _specificPadding;

        public LeaderBoardAdapter(Context context, List<LeaderBoard> data)
        {
            this._context = context;
            this._leaderboardData = data;
            this._specificPadding = (int)context.Resources.GetDimension(Resource.Dimension.leader_board_top_padding);
        }

        /// <summary>
        /// The view type depends only on position, which matches the two header rows that ItemCount
        /// adds.
        /// </summary>
        public override int GetItemViewType(int position)
        {
            switch (position)
            {
                case 0:
                    return CommonUtils.HEADER_TYPE;
                case 1:
                    return CommonUtils.SUBHEADER_TYPE;
                default:
                    return CommonUtils.DEFAULT_TYPE;
            }
        }

        public override int ItemCount
        {
            get
            {
                if (_leaderboardData == null)
                {
                    return 0;
                }
                else
                {
                    // Two extra rows for the header and subheader. For example, 5 entries give 7
                    // rows, and a non-null empty list still gives 2 header rows.
                    return _leaderboardData.Count + 2;
                }
            }
        }

        public override void OnBindViewHolder(RecyclerView.ViewHolder holder, int position)
        {
            if (holder.ItemViewType == CommonUtils.DEFAULT_TYPE)
            {
                // Shifts past the two header rows. For example, position 2 maps to entry 0.
                int headerIndex = position - 2;
                var data = _leaderboardData[headerIndex];
                LeaderBoardViewHolder viewHolder = (LeaderBoardViewHolder) holder;
                FillDataCells(data, viewHolder, headerIndex);
            }
            if (holder.ItemViewType == CommonUtils.HEADER_TYPE)
            {
                // The no-data view is hidden only when an entry's name matches the leader string;
                // otherwise the binding leaves it unchanged.
                for (int i = 0; i < _leaderboardData.Count; i++)
                {
                    if (_leaderboardData[i].Name == _context.Resources.GetString(Resource.String.LKEY_LEADERBOARD_LEADER))
                    {
                        LeaderHeaderHolder headerHolder = (LeaderHeaderHolder)holder;
                        headerHolder.noData.Visibility = ViewStates.Gone;
                        return;
                    }
                }
            }
        }

        public override RecyclerView.ViewHolder OnCreateViewHolder(ViewGroup parent, int viewType)
        {
            var inflater = LayoutInflater.From(parent.Context);
            switch (viewType)
            {
                case CommonUtils.HEADER_TYPE: 
                    return new LeaderHeaderHolder(inflater.Inflate(Resource.Layout.layout_leader_board_header, parent, false));
                case CommonUtils.SUBHEADER_TYPE:
                    return new LeaderSubHeaderHolder(inflater.Inflate(Resource.Layout.layout_leader_board_subheader, parent, false));
                case CommonUtils.DEFAULT_TYPE:
                    return new LeaderBoardViewHolder(inflater.Inflate(Resource.Layout.leader_card, parent, false));
            }
            // Any unexpected view type falls back to an entry card.
            return new LeaderBoardViewHolder(inflater.Inflate(Resource.Layout.leader_card, parent, false));
        }

        /// <summary>
        /// Here position is the entry index, not the adapter position. The extra top padding goes
        /// on entry index 3, which is adapter position 5. Padding is reset on every other card
        /// because holders are reused.
        /// </summary>
        private void FillDataCells(LeaderBoard data, LeaderBoardViewHolder viewHolder, int position)
        {
            if (position == 3)
            {
                viewHolder.RootView.SetPadding(0, this._specificPadding, 0, 0);
            }
            else
            {
                viewHolder.RootView.SetPadding(0, 0, 0, 0);
            }

            SetContentColorScheme(data, viewHolder);
            viewHolder.Rank.Text = data.Rank.ToString();
            // Blank or whitespace names and departments are shown as "--".
            viewHolder.Name.Text = string.IsNullOrWhiteSpace(data.Name) ? "--" : data.Name;
            viewHolder.Department.Text = string.IsNullOrWhiteSpace(data.Department) ? "--" : data.Department;
            viewHolder.Score.Text = data.Score.ToString();
        }

        private void SetContentColorScheme(LeaderBoard data, LeaderBoardViewHolder viewHolder)
        {
            // An entry whose name equals the leader string gets a primary-coloured card with white
            // text. Ranks 1 to 3 keep their special rank colours, and any other rank is drawn in
            // white.
            if (string.Equals(data.Name, _context.Resources.GetString(Resource.String.LKEY_LEADERBOARD_LEADER)))
            {
                viewHolder.Card.SetCardBackgroundColor(new Color(AndroidX.Core.Content.ContextCompat.GetColor(_context, Resource.Color.primary_1)));
                if (data.Rank < 4)
                {
                    SetRankColor(viewHolder.Rank, data.Rank);
                }
                else
                {
                    viewHolder.Rank.SetTextColor(new Color(AndroidX.Core.Content.ContextCompat.GetColor(_context, Resource.Color.white)));
                }
                viewHolder.Name.SetTextColor(new Color(AndroidX.Core.Content.ContextCompat.GetColor(_context, Resource.Color.white)));
                viewHolder.Department.SetTextColor(new Color(AndroidX.Core.Content.ContextCompat.GetColor(_context, Resource.Color.white)));
                viewHolder.Score.SetTextColor(new Color(AndroidX.Core.Content.ContextCompat.GetColor(_context, Resource.Color.white)));
            }
            else
            {
                viewHolder.Card.SetCardBackgroundColor(new Color(AndroidX.Core.Content.ContextCompat.GetColor(_context, Resource.Color.white)));
                SetRankColor(viewHolder.Rank, data.Rank);
                viewHolder.Name.SetTextColor(new Color(AndroidX.Core.Content.ContextCompat.GetColor(_context, Resource.Color.primaryText)));
                viewHolder.Department.SetTextColor(new Color(AndroidX.Core.Content.ContextCompat.GetColor(_context, Resource.Color.primaryText)));
                viewHolder.Score.SetTextColor(new Color(AndroidX.Core.Content.ContextCompat.GetColor(_context, Resource.Color.primary_1)));
            }
        }

        /// <summary>
        /// The parameter is a rank. Ranks 1, 2 and 3 get fixed hex colours, and every other rank
        /// uses primary_1.
        /// </summary>
        private void SetRankColor(TextView rankView, int position)
        {
            switch (position)
            {
                case 1: rankView.SetTextColor(Color.ParseColor("#ff9400"));
                    break;
                case 2: rankView.SetTextColor(Color.ParseColor("#986515"));
                    break;
                case 3: rankView.SetTextColor(Color.ParseColor("#b1b1b1"));
                    break;
                default: rankView.SetTextColor(new Color(AndroidX.Core.Content.ContextCompat.GetColor(_context, Resource.Color.primary_1)));
                    break;
            }
        }

    }
}
