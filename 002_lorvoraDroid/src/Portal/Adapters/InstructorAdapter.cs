/*
 * Lists feedback assignments in a dialog, one row per assignment, showing the instructor's name, a
 * completion marker and a divider. Tapping a row passes that assignment's Id to the callback and
 * then dismisses the dialog.
 */
using System;
using System.Collections.Generic;
using Android.Views;
using Android.Widget;
using AndroidX.RecyclerView.Widget;
using ZalnoFen;
using ZalnoFen.Model;
using Android.App;

namespace lorvora.Droid.Portal.Adapters
{
    public class InstructorAdapter : RecyclerView.Adapter
    {
        private IList<FeedbackAssignment> instructors;
        private Action<int> _clickListener;
        private AlertDialog alertDialog;

        void OnClick(int position)
        {
            // The callback gets the assignment Id, not the row position. It runs before the dialog
            // is dismissed.
            _clickListener.Invoke(instructors[position].Id);
            alertDialog.Dismiss();
        }


        public InstructorAdapter(IList<FeedbackAssignment> instructors, Action<int> clickListener, AlertDialog alertDialog)
        {
            this.instructors = instructors;
            _clickListener = clickListener;
            this.alertDialog = alertDialog;
        }

        /// <summary>
        /// A null list shows no rows instead of failing.
        /// </summary>
        public override int ItemCount => instructors != null ? instructors.Count : 0;

        public override void OnBindViewHolder(RecyclerView.ViewHolder holder, int position)
        {
            InstructorViewHolder myHolder = (InstructorViewHolder)holder;
            FeedbackAssignment item = instructors[position];
            myHolder.Instructor.Text = item.InstructorName;
            // The marker shows only when status exactly matches "COMPLETED". The comparison is
            // case-sensitive.
            myHolder.Indicator.Visibility = item.status == "COMPLETED" ? ViewStates.Visible : ViewStates.Gone;
            // The divider is hidden on the last row only. With 3 assignments, the row at position
            // 2 has none.
            myHolder.Divider.Visibility = position == instructors.Count - 1 ? ViewStates.Gone : ViewStates.Visible;
        }

        public override RecyclerView.ViewHolder OnCreateViewHolder(ViewGroup parent, int viewType)
        {
            return new InstructorViewHolder(LayoutInflater.From(parent.Context).Inflate(Resource.Layout.item_learner_feedback,
                                                                      parent, false), OnClick);
        }
    }

    public class InstructorViewHolder : RecyclerView.ViewHolder
    {
        public TextView Instructor { get; set; }
        public View Indicator { get; set; }
        public View ChildView { get; set; }
        public View Divider { get; set; }
        public InstructorViewHolder(View itemView, Action<int> listener) : base(itemView)
        {
            Instructor = (TextView)itemView.FindViewById(Resource.Id.tv_instructor);
            Indicator = itemView.FindViewById(Resource.Id.v_indicator);
            Divider = itemView.FindViewById(Resource.Id.view_divider);
            ChildView = itemView.FindViewById(Resource.Id.lyt_parent);
            // LayoutPosition is read when the tap happens, so a recycled row reports its current
            // position.
            ChildView.Click += (sender, e) => listener(LayoutPosition);
        }
    }
}
