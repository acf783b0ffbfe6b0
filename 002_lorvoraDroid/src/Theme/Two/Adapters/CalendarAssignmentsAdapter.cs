/*
 * Fills calendar cards from a list of assignments. The tab type passed in picks whether each card
 * shows its start date or its due date. Taps from a card go to OnClick. OnClick either sends the
 * assignment to the listener as a details request or passes on the holder's view type unchanged.
 * The click, payload-bind and populate paths each catch any exception and log an event naming the
 * adapter and method. A failed click also shows a generic error dialog. A bind with payloads
 * repopulates the whole card, the same as a full bind.
 */
using System;
using System.Collections.Generic;
using AndroidX.RecyclerView.Widget;
using Android.Content;
using Android.Views;
using lorvora.Droid.Theme.Two.ViewHolders;
using ZalnoFen;
using ZalnoFen.Enumerations;
using ZalnoFen.Model;

namespace lorvora.Droid.Theme.Two.Adapters
{
    public class CalendarAssignmentsAdapter : RecyclerView.Adapter
    {
        public const int PAYLOAD_REFRESH_IMAGE = 1;
        public const int PAYLOAD_REFRESH_FOR_COURSE_LAUNCH_EVENT = 2;

        private CalendarAssignmentTabs _tab;

        private Context _context;
        private IShelfItemClickListener _listener;
        private List<Assignment> _assignments;
        /// <summary>
        /// Picks the date label: STARTING shows the start date and every other tab shows the due
        /// date.
        /// </summary>
        private CalendarAssignmentTabs _tabType;

        public CalendarAssignmentsAdapter(Context context, List<Assignment> assignments, CalendarAssignmentTabs tabType, IShelfItemClickListener listener)
        {
            _context = context;
            _assignments = assignments;
            _tabType = tabType;
            _listener = listener;
        }

        /// <summary>
        /// Routes to details when the holder reports A_DETAILS or when CommonUtils says the item
        /// should open details. PreAssessmentSurvey taps are always forwarded with their own view
        /// type. Example: view type A_DETAILS with section 3 sends (assignment, A_DETAILS, 3).
        /// </summary>
        void OnClick(int position, int viewType, object section)
        {
            try
            {
                Assignment assignment = _assignments[position];
                if ((viewType == ItemType.A_DETAILS || CommonUtils.GetInstance().OpenDetailsOrHideViewForItem(assignment)) && viewType != ItemType.PreAssessmentSurvey)
                {
                    // Any section that is not an int of at least 1 becomes 0. For example, a
                    // section of 0, a negative int or a Button object is sent as 0.
                    section = (section is int && (int)section >= 1) ? section : 0;

                    _listener.OnShelfItemClicked(assignment, ItemType.A_DETAILS, section);
                }
                else
                {
                    _listener.OnShelfItemClicked(assignment, viewType, section);
                }
            }
            catch (Exception)
            {
                String reason = "REALM_DETACHED_ROW";
                Dictionary<string, string> reasonDetails = new Dictionary<string, string>();
                reasonDetails.Add("AssignmentsAdapter", "OnClick");
                CommonUtils.GetInstance().LogEvent(reason, reasonDetails);

                Utils.ShowDialog(_context, _context.Resources.GetString(Resource.String.an_error_occurred), _context.Resources.GetString(Resource.String.something_went_wrong), _context.Resources.GetString(Resource.String.okay), false, true, true, null, false, false);
            }
        }

        public override int ItemCount
        {
            get
            {
                // A null list counts as zero rows, so RecyclerView shows an empty list instead of
                // throwing.
                if (_assignments == null)
                {
                    return 0;
                }
                return _assignments.Count;
            }
        }

        public override void OnBindViewHolder(RecyclerView.ViewHolder holder, int position)
        {
            // If the holder is of a different type, the cast gives null. The populate call then
            // fails inside its own try and only logs.
            var assignmentHolder = holder as CalendarAssignmentsCardHolder;
            PopulateAssignmentCards(assignmentHolder, _assignments[position]);
        }

        public override RecyclerView.ViewHolder OnCreateViewHolder(ViewGroup parent, int viewType)
        {
            var view = LayoutInflater.From(parent.Context).Inflate(Resource.Layout.item_calendar_mock_test, parent, false);
            return new CalendarAssignmentsCardHolder(view, OnClick);
        }

        /// <summary>
        /// With any payload, the card is fully repopulated whatever the payload holds. With no
        /// payloads, the call falls back to the two-argument overload. Exceptions are logged and
        /// not rethrown.
        /// </summary>
        public override void OnBindViewHolder(RecyclerView.ViewHolder holder, int position, IList<Java.Lang.Object> payloads)
        {
            try
            {
                if (payloads.Count > 0)
                {
                    if (holder is CalendarAssignmentsCardHolder)
                    {
                        CalendarAssignmentsCardHolder assignmentHolder = (CalendarAssignmentsCardHolder)holder;
                        Assignment assignment = _assignments[position];
                        PopulateAssignmentCards(assignmentHolder, assignment);
                    }
                }
                else
                {
                    OnBindViewHolder(holder, position);
                }
            }
            catch (Exception)
            {
                String reason = "REALM_DETACHED_ROW";
                Dictionary<string, string> reasonDetails = new Dictionary<string, string>();
                reasonDetails.Add("AssignmentsAdapter", "OnBindViewHolder");
                CommonUtils.GetInstance().LogEvent(reason, reasonDetails);
            }
        }

        /// <summary>
        /// Sets the title, then the date line, then the status and finally the button. If a step
        /// throws, the fields already set keep their new values and the later ones keep their
        /// recycled values.
        /// </summary>
        private void PopulateAssignmentCards(CalendarAssignmentsCardHolder assignmentHolder, Assignment assignment)
        {
            try
            {
                assignmentHolder.Title.Text = assignment.ProductName;

                if (_tabType == CalendarAssignmentTabs.STARTING) //Different date display for Active
                {
                    // The date passes through ToString and then Utils.StringToDateTimeFormat
                    // before the label is added in front of it.
                    assignmentHolder.DateTime.Text = "Start Date: " + Utils.StringToDateTimeFormat(_context, assignment.StartAt.ToString());
                }
                else
                {
                    assignmentHolder.DateTime.Text = "Due Date: " + Utils.StringToDateTimeFormat(_context, assignment.EndAt.ToString());
                }
                //Set Score and Status
                if (assignment.ProductStatus == null)
                {
                    // Invisible rather than Gone keeps the status view's space, so cards with and
                    // without a status keep the same layout.
                    assignmentHolder.Status.Visibility = Android.Views.ViewStates.Invisible;
                }
                else
                {
                    assignmentHolder.Status.Visibility = Android.Views.ViewStates.Visible;
                    Utils.SetAssignmentResultAndTheme(assignment.ProductStatus, _context, assignmentHolder.Status, assignment);
                }

                // Utils sets the read button's state from the assignment.
                Utils.GetButtonStatus(assignment, _context, assignmentHolder.Read);
            }
            catch (Exception)
            {
                String reason = "REALM_DETACHED_ROW";
                Dictionary<string, string> reasonDetails = new Dictionary<string, string>();
                reasonDetails.Add("AssignmentsAdapter", "PopulateAssignmentCards");
                CommonUtils.GetInstance().LogEvent(reason, reasonDetails);
            }
        }
    }
}
