/*
 * Binds a training program's product list to RecyclerView cards and routes taps on them. Each bind
 * looks up the product and its assignment under the program and session, and hides the card when
 * the product is missing. It then sets the status, button label and date sections by whether the
 * user is B2C, must enroll or is already enrolled. A tap re-fetches the assignment, then opens the
 * product, shows a prerequisite dialog, starts TrainingEnrollmentsActivity or passes the
 * assignment to the IShelfItemClickListener. Binding and clicking both overwrite the shared
 * assignment field, and each reads it only after setting it.
 */
using System;
using System.Collections.Generic;
using Android.Content;
using Android.Graphics;
using Android.Views;
using Android.Widget;
using AndroidX.RecyclerView.Widget;
using lorvora.Droid.Portal.Activities;
using ZalnoFen;
using ZalnoFen.Helper;
using ZalnoFen.Model;
using ZalnoFen.Model.Home;
using ZalnoFen.offline;
using ZalnoFen.Enumerations;

namespace lorvora.Droid.TrainingPlansFragments.Adapter
{
    public class TrainingProgramCollectionAdapter : RecyclerView.Adapter
    {
        Context _context;
        List<ProductCollection> _collectionList;
        private IShelfItemClickListener _listener;
        /// <summary>
        /// Working value overwritten by every bind and every click.
        /// </summary>
        Assignment assignment;
        /// <summary>
        /// The assignment passed to the constructor, used only as the second argument of the
        /// enrollment checks.
        /// </summary>
        Assignment _TPAssignment;
        /// <summary>
        /// Session used in every assignment and prerequisite lookup.
        /// </summary>
        string sessionName = null;
        /// <summary>
        /// SetDetails shows dates and activity counts only when this is true.
        /// </summary>
        bool _isCurricculumTab;
        public TrainingProgramCollectionAdapter(Context context, List<ProductCollection> collectionList, IShelfItemClickListener listener, string sessionName, bool isCurricculumTab, Assignment assignment)
        {
            _TPAssignment = assignment;
            _context = context;
            _collectionList = collectionList;
            _listener = listener;
            this.sessionName = sessionName;
            _isCurricculumTab = isCurricculumTab;
        }

        /// <summary>
        /// A null list gives an empty list view instead of an exception.
        /// </summary>
        public override int ItemCount => _collectionList == null ? 0 : _collectionList.Count;

        /// <summary>
        /// Tap handler given to each view holder, which supplies position, viewType and section. It
        /// re-reads the assignment because the field may hold another row's value from the last
        /// bind.
        /// </summary>
        void OnClick(int position, int viewType, object section)
        {
            try
            {
                int productId = _collectionList[position].ProductId;
                int collectionId = _collectionList[position].CollectionId;
                assignment = AssignmentHelper.GetAssignmentForProductUnderTrainingProgram(productId, collectionId, sessionName, 0);

                // With no assignment, the product record itself is opened with view type 2.
                if (assignment == null)
                {
                    _listener.OnShelfItemClicked(DBService.GetDB().GetProduct(productId), 2, section);
                    return;
                }
                // View type 13, or a required enrollment, leads to enrolling. A prerequisite
                // blocks it with a dialog; otherwise the enrollment screen opens for the product.
                if (viewType == 13 || CommonUtils.GetInstance().isClassroomWebinarNeedEnroll(assignment, _TPAssignment))
                {
                    var prerequisite = DBService.GetDB().GetPreRequisites(assignment.TrainingProgramId, assignment.SessionName, assignment.ProductId);
                    if (prerequisite != null)
                    {
                        Utils.ShowDialog(_context, "", _context.Resources.GetString(Resource.String.prerequisite_message), _context.Resources.GetString(Resource.String.completed), false, true, true);
                    }
                    else
                    {
                        Intent next = new Intent(_context, typeof(TrainingEnrollmentsActivity));
                        next.PutExtra(FragmentArgumentKeys.PRODUCT_ID, assignment.ProductId);
                        _context.StartActivity(next);
                    }
                }
                else
                {
                    // An enrolled assignment is replaced by its enrolled record, so the listener
                    // gets the user's actual enrollment.
                    if (assignment.IsEnrolled && assignment.EnrolledAssignmentId != 0)
                    {
                        assignment = DBService.GetDB().GetAssignment(assignment.EnrolledAssignmentId);
                    }

                    // Opens details for view type 2 or when CommonUtils says so. View types 7 and
                    // 8 are excluded and fall through to the later branches.
                    if ((viewType == 2 || CommonUtils.GetInstance().OpenDetailsOrHideViewForItem(assignment)) && viewType != 7 && viewType != 8)
                    {
                        // Section is kept only if it is an int of at least 1; anything else
                        // becomes 0. So 3 stays 3, -1 becomes 0 and a string becomes 0.
                        section = section is int ? (int)section < 1 ? 0 : section : 0;
                        _listener.OnShelfItemClicked(assignment, 2, section);
                    }
                    else if(DBService.GetDB().GetPreRequisites(assignment.TrainingProgramId, assignment.SessionName, assignment.ProductId) != null && !CommonUtils.GetInstance().IsB2C())
                    {
                        Utils.ShowDialog(_context, "", _context.Resources.GetString(Resource.String.prerequisite_message), _context.Resources.GetString(Resource.String.completed), false, true, true);
                    }
                    else
                    {
                        // Here no prerequisite blocks the tap. Non-B2C users always open with view
                        // type 2, and B2C users keep the tapped view type. Prerequisites never
                        // block B2C users in the branch above.
                        if (!CommonUtils.GetInstance().IsB2C())
                        {
                            _listener.OnShelfItemClicked(assignment, 2, section);
                        }
                        else
                        {
                            _listener.OnShelfItemClicked(assignment, viewType, section);
                        }
                    }
                }
            }
            catch (Exception)
            {
                // Any exception in the lookups or navigation is logged with the adapter and method
                // name, and a retry dialog is shown.
                CommonUtils.GetInstance().LogEvent(AppAnalyticsEvents.REALM_DETACHED_ROW, new Dictionary<string, string> { { "AssignmentsAdapter", "OnClick" } });
                Utils.ShowDialog(_context, _context.Resources.GetString(Resource.String.external_error_title), _context.Resources.GetString(Resource.String.retry_message), _context.Resources.GetString(Resource.String.ok), false, true, true);
            }

        }

        public override void OnBindViewHolder(RecyclerView.ViewHolder holder, int position)
        {
            TrainingProgramCollectionViewHolder viewHolder = (TrainingProgramCollectionViewHolder)holder;
            PopulateAssignmentCards(viewHolder, _collectionList[position]);
        }


        public override RecyclerView.ViewHolder OnCreateViewHolder(ViewGroup parent, int viewType)
        {
            // Every card uses the same layout, and OnClick is handed to the holder so taps come
            // back here.
            return new TrainingProgramCollectionViewHolder(LayoutInflater.From(parent.Context).Inflate(Resource.Layout.adapter_assignments, parent, false), OnClick);
        }


        void PopulateAssignmentCards(TrainingProgramCollectionViewHolder viewHolder, ProductCollection productCollection)
        {
            try
            {
                // Holders are recycled, so each bind first hides the activity section and makes
                // the card visible before the data decides otherwise.
                viewHolder.ActivitySection.Visibility = ViewStates.Gone;
                viewHolder.AssignmentItem.Visibility = ViewStates.Visible;
                if (productCollection.IsMandatory)
                {
                    viewHolder.Mandatory.Text = " Yes";
                }
                else
                {
                    viewHolder.Mandatory.Text = " No";
                }
                Product prod = DBService.GetDB().GetProduct(productCollection.ProductId);
                // A product missing from the database hides the whole card. Its visibility is
                // reset to visible at the start of each bind.
                if (prod == null)
                {
                    viewHolder.AssignmentItem.Visibility = ViewStates.Gone;
                    return;
                }
                viewHolder.CourseTitle.Text = prod.Name;

                // Looked up by collection, sort order and session; null hides the prerequisite
                // row.
                string preRequitie = DBService.GetDB().GetPreRequisites(productCollection.CollectionId, productCollection.SortOrder, sessionName);

                if (preRequitie == null)
                {
                    viewHolder.PrerequisiteSection.Visibility = ViewStates.Gone;
                }
                else
                {
                    viewHolder.PrerequisiteSection.Visibility = ViewStates.Visible;
                    viewHolder.Prerequisite.Text = preRequitie;
                }

                DBService.GetDB().GetSubcategoryTitle(prod);
                // Category and overdue-enrollment views start hidden on each bind; only the
                // enrollment branch below can show the overdue one.
                viewHolder.trainingCategory.Visibility = ViewStates.Gone;
                viewHolder.EnrollOverdueView.Visibility = ViewStates.Gone;
                assignment = AssignmentHelper.GetAssignmentForProductUnderTrainingProgram(productCollection.ProductId, productCollection.CollectionId, sessionName);
      
                if (assignment != null)
                {
                    // For B2C users the usual button status is applied, then any label other than
                    // "Details" is replaced by the label computed for the product.
                    if (CommonUtils.GetInstance().IsB2C())
                    {
                        Utils.GetButtonStatus(assignment, _context, viewHolder.Read);
                        if (viewHolder.Read.Text != "Details")
                        {
                            viewHolder.Read.Text = CommonUtils.GetInstance().GetButtonStatusForNoAssignment(prod);
                        }
                    }
                    else if (CommonUtils.GetInstance().isClassroomWebinarNeedEnroll(assignment, _TPAssignment))
                    {
                        Utils.SetButtonProperties(_context, viewHolder.Read, "enroll", true);
                    }
                    else
                    {
                        // With no enrollment needed, the card shows the overdue marker when
                        // re-enrolling is due and uses a details button. It then switches to the
                        // enrolled record so the status below reflects it.
                        if (CommonUtils.GetInstance().isClassroomWebinarNeedEnrollAgain(assignment, _TPAssignment))
                        {
                            viewHolder.EnrollOverdueView.Visibility = ViewStates.Visible;
                        }

                        Utils.SetButtonProperties(_context, viewHolder.Read, "details", true);

                        if (assignment.IsEnrolled && assignment.EnrolledAssignmentId != 0)
                        {
                            assignment = DBService.GetDB().GetAssignment(assignment.EnrolledAssignmentId);
                        }
                    }
                    Utils.SetAssignmentResultAndThemeWithIcon(assignment.ProductStatus, _context, viewHolder.Status, viewHolder.Status_Image, assignment, preRequitie);
                    viewHolder.Status.Visibility = ViewStates.Visible;
                }
                else
                {                  
                    // With no assignment, the card is styled as upcoming with the enroll icon and
                    // the status text hidden.
                    Utils.SetAssignmentResultAndThemeWithIcon(CourseStatus.UPCOMING, _context, viewHolder.Status, viewHolder.Status_Image, assignment, preRequitie);
                    Utils.GetButtonStatus(assignment, _context, viewHolder.Read);
                    viewHolder.Status_Image.SetImageResource(Resource.Mipmap.play_enroll_download);
                    viewHolder.Status.Visibility = ViewStates.Gone;
                }
                // B2C cards never show dates; all other cards go through SetDetails.
                if (CommonUtils.GetInstance().IsB2C())
                {
                    viewHolder.StartDateSection.Visibility = ViewStates.Gone;
                    viewHolder.DueDateSection.Visibility = ViewStates.Gone;
                    viewHolder.CompletedDateSection.Visibility = ViewStates.Gone;
                }
                else
                {
                    SetDetails(viewHolder, assignment);
                }
            }
            catch (Exception)
            {
                CommonUtils.GetInstance().LogEvent(AppAnalyticsEvents.REALM_DETACHED_ROW, new Dictionary<string, string> { { "AssignmentsAdapter", "TrainingProgramCollectionCards" } });
            }
        }

        /// <summary>
        /// Shows date sections by status, but only on the curriculum tab with an assignment;
        /// otherwise all three are hidden. Upcoming, not-attempted and incomplete show start and
        /// due dates. Passed, completed and failed show the completion date, and overdue shows
        /// none.
        /// </summary>
        void SetDetails(TrainingProgramCollectionViewHolder viewHolder, Assignment assignment)
        {
            if (assignment != null && _isCurricculumTab)
            {
                switch (assignment.ProductStatus)
                {
                    case CourseStatus.UPCOMING:
                    case CourseStatus.NOT_ATTEMPTED:
                    case CourseStatus.IN_COMPLETE:
                        viewHolder.StartDateSection.Visibility = ViewStates.Visible;
                        viewHolder.DueDateSection.Visibility = ViewStates.Visible;
                        viewHolder.CompletedDateSection.Visibility = ViewStates.Gone;
                        break;
                    case CourseStatus.PASSED:
                    case CourseStatus.COMPLETED:
                    case CourseStatus.FAILED:
                        viewHolder.StartDateSection.Visibility = ViewStates.Gone;
                        viewHolder.DueDateSection.Visibility = ViewStates.Gone;
                        viewHolder.CompletedDateSection.Visibility = ViewStates.Visible;
                        break;
                    case CourseStatus.OVERDUE:
                        viewHolder.StartDateSection.Visibility = ViewStates.Gone;
                        viewHolder.DueDateSection.Visibility = ViewStates.Gone;
                        viewHolder.CompletedDateSection.Visibility = ViewStates.Gone;
                        break;
                    // Other statuses leave the three sections as the recycled holder last had
                    // them.
                    default:
                        break;
                }
                // The activity count row appears only when the assignment has activities.
                if (assignment != null && assignment.AssignmentActivity.Count > 0)
                {
                    viewHolder.Activities.Text = assignment.AssignmentActivity.Count + "";
                    viewHolder.ActivitySection.Visibility = ViewStates.Visible;
                }
                else
                {
                    viewHolder.ActivitySection.Visibility = ViewStates.Gone;
                }

                // All three date texts are filled even when their sections are hidden.
                viewHolder.StartDate.Text = Utils.StringToDateTimeFormat(_context, assignment.StartAt + "");
                viewHolder.DueDate.Text = Utils.StringToDateTimeFormat(_context, assignment.EndAt + "");
                viewHolder.CompletedDate.Text = Utils.StringToDateTimeFormat(_context, assignment.ActualEndAt + "");
            }
            else
            {
                viewHolder.StartDateSection.Visibility = ViewStates.Gone;
                viewHolder.DueDateSection.Visibility = ViewStates.Gone;
                viewHolder.CompletedDateSection.Visibility = ViewStates.Gone;
            }
        }

    }
}
