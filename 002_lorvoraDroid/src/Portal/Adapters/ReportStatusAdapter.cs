using System;
using System.Collections.Generic;
using Android.Content;
using Android.Views;
using AndroidX.RecyclerView.Widget;
using lorvora.Droid.Portal.Fragments;

namespace lorvora.Droid.Portal.Adapters
{
    /// <summary>
    /// The report's status tiles, one per section name and count. A tap keeps the section as the
    /// report preference (a ReportStatusType, total when the name is none of them) and has the
    /// parent screen filter the report shown below.
    /// </summary>
    public class ReportStatusAdapter : RecyclerView.Adapter
    {
        Context _context;
        List<ReportStatusSummary> _statuses;
        ReportParentFragment _refreshListener;

        public ReportStatusAdapter(Context context, List<ReportStatusSummary> statuses)
        {
            _context = context;
            _statuses = statuses;
        }

        public void SetRefreshListner(ReportParentFragment listener)
        {
            _refreshListener = listener;
        }

        public override int ItemCount => _statuses.Count;

        public override void OnBindViewHolder(RecyclerView.ViewHolder holder, int position)
        {
            var tile = (UserStatsAdapter.UserCardVH)holder;
            tile.Title.Text = _statuses[position].name;
            tile.Value.Text = _statuses[position].count;
        }

        public override RecyclerView.ViewHolder OnCreateViewHolder(ViewGroup parent, int viewType)
        {
            var holder = new UserStatsAdapter.UserCardVH(LayoutInflater.From(parent.Context).Inflate(Resource.Layout.user_stats_card, parent, false));
            holder.ItemView.Click += (sender, e) => OnStatusSelected(holder.LayoutPosition);
            return holder;
        }

        private void OnStatusSelected(int position)
        {
            Utils.ReportStatusType type;
            int selected = Enum.TryParse(_statuses[position].name, true, out type) ? (int)type : (int)Utils.ReportStatusType.TOTAL_ASSIGNMENTS;
            Utils.UpdateReportPreference(selected);
            _refreshListener?.RefreshAssignmentFragment(selected);
        }
    }
}
