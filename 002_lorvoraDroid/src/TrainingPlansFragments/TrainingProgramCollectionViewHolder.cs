/*
 * Holds the views of one training-program assignment row and connects three of its controls to a
 * single listener. Each tap sends the row's current LayoutPosition, a code that tells the controls
 * apart (row 2, Read 1, Enroll 13) and Status_Image. The section views are looked up here without
 * handlers, for whatever code binds the row.
 */
using System;
using AndroidX.RecyclerView.Widget;
using Android.Views;
using Android.Widget;
using ZalnoFen.Enumerations;
using ZalnoFen.offline;
using ZalnoFen.Model;
using lorvora.Droid;

namespace lorvora.Droid.TrainingPlansFragments
{
    public class TrainingProgramCollectionViewHolder : RecyclerView.ViewHolder
    {
        /// <summary>
        /// Container views around the labels below. Only their lookups happen in this class.
        /// </summary>
        public View PrerequisiteSection;
        public View trainingCategory;
        public View MandatorySection;
        public View ActivitySection;
        public View StartDateSection;
        public View DueDateSection;
        public View CompletedDateSection;

        public ImageView Status_Image
        {
            get; set;
        }
        public View AssignmentItem
        {
            get; set;
        }
        public TextView CourseTitle
        {
            get; set;
        }
        public TextView Mandatory
        {
            get; set;
        }
        public TextView Activities
        {
            get; set;
        }
        public TextView StartDate
        {
            get; set;
        }
        public TextView DueDate
        {
            get; set;
        }
        public TextView CompletedDate
        {
            get; set;
        }
        public TextView Status
        {
            get; set;
        }
        public TextView Prerequisite
        {
            get; set;
        }
        public TextView Subcategory
        {
            get; set;
        }
        public Button Read
        {
            get; set;
        }

        public View Enroll { get; set; }
        public View EnrollOverdueView { get; set; }
        /// <summary>
        /// The listener takes (position, action code, view). The same delegate serves all three
        /// controls, so the code is how a receiver tells which one was tapped.
        /// </summary>
        public TrainingProgramCollectionViewHolder(View itemView, Action<int, int, object> listener) : base(itemView)
        {
            Status_Image = (ImageView)itemView.FindViewById(Resource.Id.status);
            CourseTitle = (TextView)itemView.FindViewById(Resource.Id.descriptiveCourseTitle);
            Mandatory = (TextView)itemView.FindViewById(Resource.Id.mandatory_label);
            Activities = (TextView)itemView.FindViewById(Resource.Id.activities_label);
            StartDate = (TextView)itemView.FindViewById(Resource.Id.startDate);
            DueDate = (TextView)itemView.FindViewById(Resource.Id.dueDate);
            CompletedDate = (TextView)itemView.FindViewById(Resource.Id.completeDate);
            Status = (TextView)itemView.FindViewById(Resource.Id.status_label);
            Prerequisite = (TextView)itemView.FindViewById(Resource.Id.prerequisite_label);
            Subcategory = (TextView)itemView.FindViewById(Resource.Id.subcategory_label);
            AssignmentItem = itemView.FindViewById(Resource.Id.assignment_row);
            // LayoutPosition is read when the tap happens, not when the holder is created, so a
            // recycled holder reports the row it currently shows.
            AssignmentItem.Click += (sender, e) => listener(base.LayoutPosition, 2, Status_Image);

            Read = (Button)itemView.FindViewById(Resource.Id.ButtonRead);
            Read.Click += (sender, e) => listener(base.LayoutPosition, 1, Status_Image);

            PrerequisiteSection = itemView.FindViewById(Resource.Id.prerequisite_section);
            PrerequisiteSection = itemView.FindViewById(Resource.Id.prerequisite_section);
            MandatorySection = itemView.FindViewById(Resource.Id.mandatory_section);
            ActivitySection = itemView.FindViewById(Resource.Id.activityCountBox);
            StartDateSection = itemView.FindViewById(Resource.Id.set_start_date);
            DueDateSection = itemView.FindViewById(Resource.Id.set_due_date);
            CompletedDateSection = itemView.FindViewById(Resource.Id.set_complete_date);
            trainingCategory = itemView.FindViewById(Resource.Id.training_program_ribbon);
            Enroll = itemView.FindViewById(Resource.Id.button_enroll);
            // Code 13 marks an enroll tap, separate from opening the row (2) and the Read button
            // (1).
            Enroll.Click += (sender, e) => listener(base.LayoutPosition, 13, Status_Image);
            EnrollOverdueView = itemView.FindViewById(Resource.Id.overdueView);
        }
    }

}
