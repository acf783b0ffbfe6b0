/*
 * Binds a survey card's title, type, date, status and Read button. Only the Read button reports
 * taps, passing the row's LayoutPosition, ClickType.Read and the button, and SurveysAdapter's
 * OnClick uses just the position to pick the assignment.
 */
using Android.Views;
using Android.Widget;
using AndroidX.CardView.Widget;
using AndroidX.RecyclerView.Widget;
using System;

namespace lorvora.Droid.Theme.Two.ViewHolders
{
    public class SureveyAssignmentHolder : RecyclerView.ViewHolder
    {
        public RelativeLayout TopSection;
        public TextView Title { get; set; }
        public TextView Type { get; set; }
        public TextView DateTime { get; set; }
        public TextView Status { get; set; }
        public Button Read { get; set; }
        public SureveyAssignmentHolder(View itemView, Action<int, int, object> listener) : base(itemView)
    {
      Status = (TextView)itemView.FindViewById(Resource.Id.assignment_status);
      Title = (TextView)itemView.FindViewById(Resource.Id.assignmentTitle);
      Type = (TextView)itemView.FindViewById(Resource.Id.surveyType);
      // SurveysAdapter fills this with a due, start or completion date, depending on its tab.
      DateTime = (TextView)itemView.FindViewById(Resource.Id.dueDateTime);
      Read = (Button)itemView.FindViewById(Resource.Id.v2_btnRead);
      Read.Click += (sender, e) => listener(LayoutPosition, (int)Utils.ClickType.Read, Read);
    }
  }
}
