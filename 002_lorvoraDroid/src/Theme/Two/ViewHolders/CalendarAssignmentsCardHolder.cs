using Android.Views;
using Android.Widget;
using AndroidX.CardView.Widget;
using AndroidX.RecyclerView.Widget;
using System;

namespace lorvora.Droid.Theme.Two.ViewHolders
{
    /// <summary>
    /// Calendar card for an assignment, with its title, due time, status and read button.
    /// </summary>
    public class CalendarAssignmentsCardHolder : RecyclerView.ViewHolder
    {
        public RelativeLayout TopSection;
        public TextView Title { get; set; }
        public TextView DateTime { get; set; }
        public TextView Status { get; set; }
        public Button Read { get; set; }
        public CalendarAssignmentsCardHolder(View itemView, Action<int, int, object> listener) : base(itemView)
    {
      Title = (TextView)itemView.FindViewById(Resource.Id.assignmentTitle);
      DateTime = (TextView)itemView.FindViewById(Resource.Id.dueDateTime);
      Status = (TextView)itemView.FindViewById(Resource.Id.assignment_status);
      Read = (Button)itemView.FindViewById(Resource.Id.v2_btnRead);
      // Read passes the button itself as the third argument. The top section passes the boxed 0
      // instead, so the listener must not assume it gets a view.
      Read.Click += (sender, e) => listener(LayoutPosition, (int)Utils.ClickType.Read, Read);

      TopSection = (RelativeLayout)itemView.FindViewById(Resource.Id.itemWrapper);
      TopSection.Click += (sender, e) => listener(LayoutPosition, (int)Utils.ClickType.CardContent, 0);
    }
  }
}
