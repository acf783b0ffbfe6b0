/*
 * Shows course tab types as a row of labelled tabs and highlights the one equal to the selected
 * tab type. Each holder reports taps to OnClick. OnClick changes the selection, rebinds the old
 * and new rows, and tells the listener. The field next links the two paths: SetStyle records the
 * selected row's position during binding, and OnClick later reads it as the row whose highlight
 * must be cleared. Until the selected row has been bound, next is 0.
 */
using System;
using System.Collections.Generic;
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

namespace lorvora.Droid.Theme.Two.Adapters
{
    public class AssignmentCourseTabsAdapter : RecyclerView.Adapter
    {
        private Context _context;
        private string[] _webinarTypes;
        private IShelfItemClickListener _listener;
        /// <summary>
        /// Holds a tab type value, not a position. Each row's tab type is compared with it to
        /// decide which rows are styled as selected.
        /// </summary>
        private CourseTabTypes _selectedCardIndex;
        private int _previousSelection;
        /// <summary>
        /// Position of the row last styled or clicked as selected. SetStyle writes it while binding
        /// and OnClick writes it on a tap.
        /// </summary>
        int next;
        List<CourseTabTypes> _coursetabList;
        public AssignmentCourseTabsAdapter(Context context,List<CourseTabTypes> coursetabList, IShelfItemClickListener listener, CourseTabTypes selectedCardIndex)
        {
            _selectedCardIndex = selectedCardIndex;
            _context = context;
            _coursetabList = coursetabList;
            _listener = listener;
        }

        /// <summary>
        /// Does nothing when there is no listener or when the tapped tab is already selected.
        /// Example: the selected row is at position 2 and position 4 is tapped; _previousSelection
        /// becomes 2, next becomes 4, both rows are rebound, and the listener gets the tab type at
        /// 4, ItemType.Tabs and 4.
        /// </summary>
        void OnClick(int pos, int viewType)
        {
            if (_listener != null)
            {
                if (_coursetabList[pos]!= _selectedCardIndex)
                {
                    _previousSelection = next;
                    next = pos;
                    _selectedCardIndex = _coursetabList[pos];
                    // Both rows must be rebound so that SetStyle removes the old highlight and
                    // draws the new one.
                    NotifyItemChanged(_previousSelection);
                    NotifyItemChanged(next);
                    _listener.OnShelfItemClicked(_selectedCardIndex, ItemType.Tabs, pos);
                }
            }
        }

        public override int ItemCount => _coursetabList.Count;

        /// <summary>
        /// Maps each known tab type to a fixed English label. A value that matches no branch leaves
        /// whatever text the recycled holder showed before.
        /// </summary>
        public override void OnBindViewHolder(RecyclerView.ViewHolder holder, int position)
        {
            var viewHolder = holder as AssignmentCourseTabsHolder;
           CourseTabTypes c = _coursetabList[position];
                if (c.Equals(CourseTabTypes.ALL))
                {
                    viewHolder.Title.Text = "All";
                }
                if (c.Equals(CourseTabTypes.E_LEARNING))
                {
                    viewHolder.Title.Text = "E-Learning";
                }
                if (c.Equals(CourseTabTypes.WEBINAR))
                {
                    viewHolder.Title.Text = "Webinars";
                }
                if (c.Equals(CourseTabTypes.CLASSROOM))
                {
                    viewHolder.Title.Text = "Classrooms";
                }
                if (c.Equals(CourseTabTypes.TRAINING_PROGRAMS))
                {
                    viewHolder.Title.Text = "Training Programs";
                }
            // Selection is decided by value. If the list holds the same tab type twice, both rows
            // are highlighted and next ends on whichever of them was bound last.
            SetStyle(_coursetabList[position] == _selectedCardIndex, viewHolder,position);
        }

        public override RecyclerView.ViewHolder OnCreateViewHolder(ViewGroup parent, int viewType)
        {
            var view = LayoutInflater.From(parent.Context).Inflate(Resource.Layout.item_tab_two, parent, false);
            // Passes OnClick to the holder as its callback, so taps come back with that holder's
            // position.
            return new AssignmentCourseTabsHolder(view, OnClick);
        }
     
        /// <summary>
        /// A selected row gets bold offwhite text on the rounded selected-tab background. Any other
        /// row gets normal white text with no background.
        /// </summary>
        void SetStyle(bool selected, AssignmentCourseTabsHolder viewHolder,int pos)
        {

            if (selected)
            {
                // Recording the position here is how OnClick knows which row to refresh when the
                // selection changes.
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
                // Resource id 0 clears the background, so a recycled holder does not keep an
                // earlier highlight.
                viewHolder.Title.SetBackgroundResource(0);
            }
        }
    }
}
