/*
 * Lists survey assignments as cards whose date line depends on the tab the adapter was built for,
 * and opens feedback when a card's Read button is tapped. Both bind paths end in
 * PopulateAssignmentCards, which catches any failure and logs it under the event
 * REALM_DETACHED_ROW, so the list does not crash. A tap opens FeedbackActivity only for a present
 * assignment while the device is online; otherwise the user sees a dialog or a toast.
 */
using Android.Content;
using Android.Views;
using Android.Widget;
using AndroidX.CardView.Widget;
using AndroidX.RecyclerView.Widget;
using lorvora.Droid.Theme.Two.ViewHolders;
using ZalnoFen;
using ZalnoFen.Enumerations;
using ZalnoFen.Helper;
using ZalnoFen.Model;
using System;
using System.Collections.Generic;

namespace lorvora.Droid.Theme.Two.Adapters
{
    public class SurveysAdapter : RecyclerView.Adapter
    {
        public const int PAYLOAD_REFRESH_IMAGE = 1;
        public const int PAYLOAD_REFRESH_FOR_COURSE_LAUNCH_EVENT = 2;
        Context _context;
        IShelfItemClickListener _listener;
        List<Assignment> _assignments;
        /// <summary>
        /// Set once for the adapter's life; it picks which date PopulateAssignmentCards shows on
        /// every row.
        /// </summary>
        SurveyAssignmentTabs _tabType;

    public SurveysAdapter(Context context, List<Assignment> assignments, SurveyAssignmentTabs tabType, IShelfItemClickListener listener)
    {
      _context = context;
      _assignments = assignments;
      _tabType = tabType;
      _listener = listener;
    }

    void OnClick(int position, int viewType, object section)
    {
      // Only the position is used; the viewType and section sent by the holder are ignored.
      var assignment = _assignments[position];
      if (AssignmentHelper.GetAssignmentTime(assignment) == AssignmentTime.PRESENT)
      {
        if (Utils.Isconnected())
        {
          var intent = new Intent(_context, typeof(Portal.Activities.FeedbackActivity));
          intent.PutExtra("assignmentId", assignment.AssignmentNumber);
          // Takes the first feedback entry, so a present assignment needs at least one entry in
          // AssignmentFeedbacks or the indexer throws.
          intent.PutExtra("assignmentFeedbackId", assignment.AssignmentFeedbacks[0].Id);
          _context.StartActivity(intent);
        }
        else
        {
          // If offline,
          Utils.ShowDialog(_context, _context.Resources.GetString(Resource.String.no_network), _context.Resources.GetString(Resource.String.network_msg), _context.Resources.GetString(Resource.String.ok));

        }                    
      }
      else
      {
        // Any assignment time other than PRESENT shows this toast.
        Toast.MakeText(_context, _context.Resources.GetString(Resource.String.accreditation_expired), ToastLength.Long).Show();
      }

    }
    /// <summary>
    /// A null list counts as zero rows, so the list shows nothing.
    /// </summary>
    public override int ItemCount => _assignments == null ? 0 : _assignments.Count;

    public override void OnBindViewHolder(RecyclerView.ViewHolder holder, int position)
    {
      var viewHolder = (SureveyAssignmentHolder)holder;
      PopulateAssignmentCards(viewHolder, _assignments[position]);
    }

    public override RecyclerView.ViewHolder OnCreateViewHolder(ViewGroup parent, int viewType)
    {
      return new SureveyAssignmentHolder(LayoutInflater.From(parent.Context).Inflate(Resource.Layout.item_assignment_completed, parent, false), OnClick);
    }


    public override void OnBindViewHolder(RecyclerView.ViewHolder holder, int position, IList<Java.Lang.Object> payloads)
    {
      try
      {
        // Any non-empty payload triggers a full repopulate; the payload values are not read, so
        // PAYLOAD_REFRESH_IMAGE and PAYLOAD_REFRESH_FOR_COURSE_LAUNCH_EVENT have the same effect
        // here.
        if (payloads.Count > 0)
        {
          if (holder is SureveyAssignmentHolder)
          {
            // Refresh Image
            var viewHolder = (SureveyAssignmentHolder)holder;
            var survey = _assignments[position];
            PopulateAssignmentCards(viewHolder, survey);
          }
        }
        else
        {
          // An empty payload list means a full bind, which the two-argument overload handles.
          OnBindViewHolder(holder, position);
        }
      }
      catch (Exception)
      {
        // A failure here, such as an out-of-range position, is logged, and the row keeps its old
        // content.
        CommonUtils.GetInstance().LogEvent("REALM_DETACHED_ROW", new Dictionary<string, string> { { "SurveysAdapter", "OnBindViewHolder" } });

      }
    }

    void PopulateAssignmentCards(SureveyAssignmentHolder assignmentHolder, Assignment assignment)
    {
        try
        {
            assignmentHolder.Title.Text = assignment.ProductName;
            assignmentHolder.Type.Text = "Survey Type : " + (assignment.IsAnonymous ? "Anonymous" : "Non Anonymous");
            // Ongoing shows EndAt as a due date and Upcoming shows StartAt as a start date. Every
            // other tab shows ActualEndAt as the completion date, or "--" when it is null.
            if (_tabType == SurveyAssignmentTabs.Ongoing)
            {
                assignmentHolder.DateTime.Text = "Due Date : " + Utils.StringToDateTimeFormat(_context, assignment.EndAt.ToString());
            }
            else if (_tabType == SurveyAssignmentTabs.Upcoming)
            {
                assignmentHolder.DateTime.Text = "Start Date : " + Utils.StringToDateTimeFormat(_context, assignment.StartAt.ToString());
            }
            else
            {
                assignmentHolder.DateTime.Text = "Completion Date : " + (assignment.ActualEndAt == null ? "--" : Utils.StringToDateTimeFormat(_context, assignment.ActualEndAt.ToString()));
            }

            // This assignment's Read button and status view are passed to
            // Utils.GetSurveyButtonStatus.
            Utils.GetSurveyButtonStatus(assignment, _context, assignmentHolder.Read, assignmentHolder.Status);

        }
        catch (Exception)
        {
            CommonUtils.GetInstance().LogEvent("REALM_DETACHED_ROW", new Dictionary<string, string> { { "SurveysAdapter", "PopulateAssignmentCards" } });

        }
    }

    }
}
