/*
 * Finds a calendar assignment card's title, date, status, Read button and top section, accepting
 * either of two id sets. Taps go to the listener with the row's LayoutPosition, which is read at
 * click time.
 */
using Android.Views;
using Android.Widget;
using AndroidX.CardView.Widget;
using AndroidX.RecyclerView.Widget;
using System;

namespace lorvora.Droid.Theme.Two.ViewHolders
{
    public class CalendarAssignmentsCardHolder : RecyclerView.ViewHolder
    {
        public RelativeLayout TopSection;
        public TextView Title { get; set; }
        public TextView DateTime { get; set; }
        public TextView Status { get; set; }
        public Button Read { get; set; }
        public CalendarAssignmentsCardHolder(View itemView, Action<int, int, object> listener) : base(itemView)
    {
      // The card has two layouts; each view is found by its id in either.
      Title = (TextView)(itemView.FindViewById(Resource.Id.assignmentTitle) ?? itemView.FindViewById(Resource.Id.assignment_card_title));
      DateTime = (TextView)(itemView.FindViewById(Resource.Id.dueDateTime) ?? itemView.FindViewById(Resource.Id.assignment_card_date_and_time));
      Status = (TextView)(itemView.FindViewById(Resource.Id.assignment_status) ?? itemView.FindViewById(Resource.Id.assignment_card_status));
      Read = (Button)(itemView.FindViewById(Resource.Id.v2_btnRead) ?? itemView.FindViewById(Resource.Id.read_btn));
      // A tap on Read passes the button itself as the third argument, while a tap on the top
      // section passes 0.
      Read.Click += (sender, e) => listener(LayoutPosition, (int)Utils.ClickType.Read, Read);

      // Each pair of ids must resolve in the inflated layout, because a null here makes the Click
      // subscription below throw.
      TopSection = (RelativeLayout)(itemView.FindViewById(Resource.Id.itemWrapper) ?? itemView.FindViewById(Resource.Id.card_main_container));
      TopSection.Click += (sender, e) => listener(LayoutPosition, (int)Utils.ClickType.CardContent, 0);
    }
  }
}
