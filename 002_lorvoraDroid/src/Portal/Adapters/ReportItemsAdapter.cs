using System.Collections.Generic;
using System.Linq;
using Android.Content;
using Android.Views;
using AndroidX.RecyclerView.Widget;
using ZalnoFen;
using ZalnoFen.Model.Report;

namespace lorvora.Droid.Portal.Adapters
{
    /// <summary>
    /// The report summary: a Courses card and a Students card, each counting what the chosen status
    /// filter keeps (1 completed, 2 in progress, else all). A tap asks the listener for that report
    /// with its FragmentType as the view type.
    /// </summary>
    public class ReportItemsAdapter : RecyclerView.Adapter
    {
        Context _context;
        RootStudentDetails _reportData;
        IShelfItemClickListener _clickListener;
        int _itemType;

        public ReportItemsAdapter(Context context, RootStudentDetails reportData, IShelfItemClickListener clickListener, int itemType)
        {
            _context = context;
            _reportData = reportData;
            _clickListener = clickListener;
            _itemType = itemType;
        }

        /// <summary>
        /// No cards until a report has loaded.
        /// </summary>
        public override int ItemCount => _reportData?.Student == null ? 0 : 2;

        public override void OnBindViewHolder(RecyclerView.ViewHolder holder, int position)
        {
            var card = (UserStatsAdapter.UserCardVH)holder;
            // Each student's courses that pass the filter; a course counts once however many
            // students it has.
            var students = _reportData.Student.Select(s => (s.Courses ?? new List<StudentCourse>()).Where(Matches).ToList()).ToList();
            if (position == (int)Utils.FragmentType.COURSE)
            {
                card.Title.Text = _context.Resources.GetString(Resource.String.courses);
                card.Value.Text = students.SelectMany(c => c).Select(c => c.Id).Distinct().Count().ToString();
            }
            else
            {
                card.Title.Text = _context.Resources.GetString(Resource.String.students);
                card.Value.Text = students.Count(c => c.Count > 0).ToString();
            }
        }

        /// <summary>
        /// The status words are those the student report asks the server for.
        /// </summary>
        private bool Matches(StudentCourse course)
        {
            if (_itemType == 1)
                return course.Status == "COMPLETE";
            if (_itemType == 2)
                return course.Status == "IN_PROGRESS";
            return true;
        }

        public override RecyclerView.ViewHolder OnCreateViewHolder(ViewGroup parent, int viewType)
        {
            var holder = new UserStatsAdapter.UserCardVH(LayoutInflater.From(parent.Context).Inflate(Resource.Layout.user_stats_card, parent, false));
            holder.ItemView.Click += (sender, e) => _clickListener?.OnShelfItemClicked(_reportData, holder.LayoutPosition, null);
            return holder;
        }
    }
}
