/*
 * Shows enrollment tab values as labelled tabs, with the label text from
 * Utils.GetEnrollmentTabName. The enrollment_tabs_item layout is wrapped in an
 * AssignmentCourseTabsHolder. Selection is kept as a tab value, and SetStyle records the position
 * of the selected row in next while binding. OnClick uses next to find the row to un-highlight,
 * moves the selection, rebinds both rows and notifies the listener.
 */
using AndroidX.Core.Content;
using AndroidX.RecyclerView.Widget;
using Android.Content;
using Android.Widget;
using lorvora.Droid.Theme.Two.ViewHolders;
using ZalnoFen;
using ZalnoFen.Enumerations;
using Android.Views;
using static Android.Graphics.Color;
using Android.Graphics;
using System.Collections.Generic;
using System.Web;

namespace lorvora.Droid.Theme.Two.Adapters
{
    public class TrainingEnrollmentsTab : RecyclerView.Adapter
    {
        private Context _context;
        private IShelfItemClickListener _listener;
        /// <summary>
        /// The selected tab value. Rows whose key equals it are styled as selected.
        /// </summary>
        private EnrollmentAssignmentTabs _selectedCardIndex;
        private int _previousSelection;
        /// <summary>
        /// Position of the row last known to be selected. It starts at 0 until SetStyle binds the
        /// selected row or a tap sets it.
        /// </summary>
        int next;
        List<EnrollmentAssignmentTabs> _keyList;
        public TrainingEnrollmentsTab(Context context, IShelfItemClickListener listener, EnrollmentAssignmentTabs selectedCardIndex,List<EnrollmentAssignmentTabs> keyList)
        {
            _selectedCardIndex = selectedCardIndex;
            _context = context;
            _listener = listener;
            _keyList = keyList;
        }

        /// <summary>
        /// Ignores taps without a listener or on the already selected value. Example: next is 1 and
        /// position 3 is tapped; rows 1 and 3 are rebound and the listener gets (keyList[3],
        /// ItemType.Tabs, 3).
        /// </summary>
        void OnClick(int pos, int viewType)
        {
            if (_listener != null)
            {
                if (_keyList[pos]!= _selectedCardIndex)
                {
                    _previousSelection = next;
                    next = pos;
                    _selectedCardIndex = _keyList[pos];
                    // Rebinding the old row lets SetStyle clear its highlight, now that its key no
                    // longer matches the selection.
                    NotifyItemChanged(_previousSelection);
                    NotifyItemChanged(next);
                    _listener.OnShelfItemClicked(_selectedCardIndex, ItemType.Tabs, pos);
                }
            }
        }

        public override int ItemCount => _keyList.Count;

        public override void OnBindViewHolder(RecyclerView.ViewHolder holder, int position)
        {
            var viewHolder = holder as AssignmentCourseTabsHolder;
            // The label comes from Utils for each tab value, so the tab text depends on that
            // lookup and the context's resources.
            viewHolder.Title.Text = Utils.GetEnrollmentTabName(_keyList[position], _context);
            SetStyle(_keyList[position] == _selectedCardIndex, viewHolder,position);
        }

        public override RecyclerView.ViewHolder OnCreateViewHolder(ViewGroup parent, int viewType)
        {
            var view = LayoutInflater.From(parent.Context).Inflate(Resource.Layout.enrollment_tabs_item, parent, false);
            return new AssignmentCourseTabsHolder(view, OnClick);
        }

        /// <summary>
        /// A selected row gets bold offwhite text on the rounded selected background and records
        /// its position in next. Other rows get normal white text.
        /// </summary>
        void SetStyle(bool selected, AssignmentCourseTabsHolder viewHolder,int pos)
        {
            if (selected)
            {
                next = pos;
                viewHolder.Title.SetTypeface(null, TypefaceStyle.Bold);
                viewHolder.Title.SetTextColor(new Android.Graphics.Color(ContextCompat.GetColor(_context, Resource.Color.offwhite)));
                viewHolder.Title.SetBackgroundColor(Color.ParseColor("#f49800"));
                viewHolder.Title.SetBackgroundResource(Resource.Drawable.button_round_course_selected_tabs_background);
            }
            else
            {
                viewHolder.Title.SetTypeface(null, TypefaceStyle.Normal);
                viewHolder.Title.SetTextColor(new Android.Graphics.Color(ContextCompat.GetColor(_context, Resource.Color.white)));
                // Resource id 0 removes the background, so a recycled holder does not keep a
                // previous highlight.
                viewHolder.Title.SetBackgroundResource(0);
            }
        }
    }
}
