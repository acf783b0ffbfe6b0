/*
 * Shows enrollment cards with a name, remaining seats and a registration closing date. Tapping a
 * card looks up the enrollment's product in the local database. When the product is found,
 * CourseDetailsActivity starts with the product and enrollment ids. When it is missing, a toast
 * shows, chosen by the product sync status. Binding and populating catch exceptions and log an
 * event naming the adapter and method.
 */
using Android.Content;
using Android.Views;
using Android.Widget;
using AndroidX.RecyclerView.Widget;
using lorvora.Droid.Portal.Activities;
using ZalnoFen;
using ZalnoFen.Enumerations;
using ZalnoFen.Model;
using ZalnoFen.Model.Home;
using ZalnoFen.offline;
using System;
using System.Collections.Generic;

namespace lorvora.Droid.Theme.Two.Adapters
{
    public class EnrollmentsAdapter : RecyclerView.Adapter
    {
        public const int PAYLOAD_REFRESH_IMAGE = 1;
        public const int PAYLOAD_REFRESH_FOR_COURSE_LAUNCH_EVENT = 2;

        private Context _context;
        private IShelfItemClickListener _listener;

        private List<Enrolments> _enrollments;
        private EnrollmentAssignmentTabs _tabType;

        public EnrollmentsAdapter(Context context, List<Enrolments> assignments, EnrollmentAssignmentTabs tabType, IShelfItemClickListener listener)
        {
            _context = context;
            _enrollments = assignments;
            _tabType = tabType;
            _listener = listener;
        }

        /// <summary>
        /// The product lookup decides between opening details and showing a toast. A missing
        /// product while either product sync is IN_PROGRESS gives the sync_inprogress toast.
        /// Otherwise a missing product gives the sync_product_information toast. This method has no
        /// exception handling, unlike the binding paths.
        /// </summary>
        void OnClick(int position, int viewType, object section)
        {
            var enroll = _enrollments[position];
            var prod = DBService.GetDB().GetProduct(enroll.ProductId);
            if (prod == null)
            {
                if (Sync.ALL_PRODUCTS_SYNC_STATUS == SyncStatus.IN_PROGRESS || Sync.INSTITUTION_PRODUCTS_SYNC_STATUS == SyncStatus.IN_PROGRESS)
                {
                    Toast.MakeText(_context, _context.Resources.GetString(Resource.String.sync_inprogress), ToastLength.Long).Show();
                }
                else
                {
                    Toast.MakeText(_context, _context.Resources.GetString(Resource.String.sync_product_information), ToastLength.Long).Show();
                }
            }
            else
            {
                Intent intent = new Intent(_context, typeof(CourseDetailsActivity));
                // Both ids go as intent extras under FragmentArgumentKeys names.
                intent.PutExtra(FragmentArgumentKeys.PRODUCT_ID, enroll.ProductId);
                intent.PutExtra(FragmentArgumentKeys.ENROLLMENT_ID, enroll.EnrollmentId);
                _context.StartActivity(intent);
            }
           
        }

        public override int ItemCount
        {
            get
            {
                // A null list reports zero rows.
                if (_enrollments == null)
                {
                    return 0;
                }
                return _enrollments.Count;
            }
        }

        public override void OnBindViewHolder(RecyclerView.ViewHolder holder, int position)
        {
            // A holder of another type casts to null, and PopulateAssignmentCards then fails
            // inside its try and only logs.
            var assignmentHolder = holder as EnrollmentAssignmentHolder;
            PopulateAssignmentCards(assignmentHolder, _enrollments[position]);
        }

        public override RecyclerView.ViewHolder OnCreateViewHolder(ViewGroup parent, int viewType)
        {
            var view = LayoutInflater.From(parent.Context).Inflate(Resource.Layout.item_enrollment, parent, false);
            return new EnrollmentAssignmentHolder(view, OnClick);
        }

        /// <summary>
        /// Any payload triggers a full repopulate. An empty payload list falls back to the plain
        /// bind. Errors such as a stale position are logged, not rethrown.
        /// </summary>
        public override void OnBindViewHolder(RecyclerView.ViewHolder holder, int position, IList<Java.Lang.Object> payloads)
        {
            try
            {
                if (payloads.Count > 0)
                {
                    if (holder is EnrollmentAssignmentHolder)
                    {
                        EnrollmentAssignmentHolder assignmentHolder = (EnrollmentAssignmentHolder)holder;
                        ZalnoFen.Model.Home.Enrolments enrollment = _enrollments[position];
                        PopulateAssignmentCards(assignmentHolder, enrollment);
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
                reasonDetails.Add("EnrollmentAdapter", "OnBindViewHolder");
                CommonUtils.GetInstance().LogEvent(reason, reasonDetails);
            }
        }

        private void PopulateAssignmentCards(EnrollmentAssignmentHolder enrollmentHolder, ZalnoFen.Model.Home.Enrolments enrollment)
        {
            try
            {
                enrollmentHolder.Title.Text = enrollment.Name;
                // Vacancies are AvailableSeats minus EnrolledUserCount. Example: 30 seats with 28
                // enrolled shows "… : 2". The result is not clamped, so overbooking shows a
                // negative number.
                enrollmentHolder.SeatsLeft.Text = _context.GetString(Resource.String.vacancies) + " : "+ (enrollment.AvailableSeats -enrollment.EnrolledUserCount);
                // The registration-closed label is followed by EndAt, formatted through Utils.
                enrollmentHolder.DateTime.Text = _context.GetString(Resource.String.registration_closed) +" : "+ Utils.StringToDateTimeFormat(_context, enrollment.EndAt.ToString());

                // The button always reads with the view string, whatever the enrollment's state.
                enrollmentHolder.Read.Text = _context.GetString(Resource.String.view);
            }
            catch (Exception)
            {
                String reason = "REALM_DETACHED_ROW";
                Dictionary<string, string> reasonDetails = new Dictionary<string, string>();
                reasonDetails.Add("EnrollmentAdapter", "PopulateAssignmentCards");
                CommonUtils.GetInstance().LogEvent(reason, reasonDetails);
            }
        }
    }
}
