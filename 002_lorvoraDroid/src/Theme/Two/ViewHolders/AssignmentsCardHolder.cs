/*
 * Looks up the views of one assignment card and turns taps into listener calls of (layout
 * position, action type, extra object), so the owning adapter decides what each action does.
 */
using System;
using Android.OS;
using Android.Runtime;
using Android.Views;
using Android.Widget;
using AndroidX.AppCompat.App;
using AndroidX.CardView.Widget;
using AndroidX.RecyclerView.Widget;

using AndroidX.ViewPager.Widget;
using lorvora.Droid.Portal;
using lorvora.Droid.Theme.One.Adapters;
using ZalnoFen.Model.Dashboard;

namespace lorvora.Droid.Theme.Two.ViewHolders
{
    public class AssignmentsCardHolder : RecyclerView.ViewHolder
    {
        public ImageView CoverArt { get; set; }
        public TextView CourseTitle { get; set; }
        public TextView Title { get; set; }
        public TextView Status { get; set; }
        public TextView Reassigned { get; set; }
        public Button Read { get; set; }
        public Button TainingPlan { get; set; }
        public Button TainingProgram { get; set; }
        public RelativeLayout TopSection;
        public AssignmentsCardHolder(View itemView, Action<int, int, object> listener) : base(itemView)
        {
            CoverArt = (ImageView)itemView.FindViewById(Resource.Id.coverArt);
            Title = (TextView)itemView.FindViewById(Resource.Id.title);
            CourseTitle = (TextView)itemView.FindViewById(Resource.Id.course_title);
            Status = (TextView)itemView.FindViewById(Resource.Id.status);
            Reassigned = (TextView)itemView.FindViewById(Resource.Id.reassigned);
            Read = (Button)itemView.FindViewById(Resource.Id.read);
            // Read sends type 2 with the cover image view as the extra object.
            Read.Click += (sender, e) => listener(LayoutPosition, 2, CoverArt);
            TainingPlan = (Button)itemView.FindViewById(Resource.Id.training_plan);
            // Training plan sends type 7 and, below, training program sends type 8, both with the
            // cover image view.
            TainingPlan.Click += (sender, e) => listener(LayoutPosition, 7, CoverArt);
            TainingProgram = (Button)itemView.FindViewById(Resource.Id.training_program);
            TainingProgram.Click += (sender, e) => listener(LayoutPosition, 8, CoverArt);
            TopSection = (RelativeLayout)itemView.FindViewById(Resource.Id.top_section);
            // Tapping the top section also sends type 2, but with a boxed 0 in place of a view. A
            // listener must therefore check the object's type before treating it as a view.
            TopSection.Click += (sender, e) => listener(LayoutPosition, 2, 0);
        }

    }
}
