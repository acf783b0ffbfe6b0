/*
 * Binds a list of assignments to cards in a RecyclerView and turns card taps into shelf-item click
 * callbacks. Each card's view holder is created with OnClick as its callback, so taps come back
 * here with a position and a view type. The click is then routed to the listener, either as a
 * details request or with the tapped view type. A full bind fills the title, type label, cover
 * image, status, reassigned badge, training-plan or program label and button. A partial bind with
 * a payload code refreshes only the image or redraws the whole card. Failures while reading an
 * item are caught and logged under the same event name.
 */
using System;
using System.Collections.Generic;
using Android.Content;
using Android.Views;
using Android.Widget;
using AndroidX.RecyclerView.Widget;
using ZalnoFen;
using ZalnoFen.Model;
using Com.Bumptech.Glide.Request;
using Com.Bumptech.Glide;
using Android.Graphics.Drawables;
using ZalnoFen.Enumerations;
using lorvora.Droid.Theme.Two.ViewHolders;

namespace lorvora.Droid.Theme.Two.Adapters
{
    public class AssignmentsAdapter : RecyclerView.Adapter
    {
        /// <summary>
        /// Payload code for a partial rebind that only reloads the cover image.
        /// </summary>
        public const int PAYLOAD_REFRESH_IMAGE = 1;
        /// <summary>
        /// Payload code for a partial rebind that redraws the whole card.
        /// </summary>
        public const int PAYLOAD_REFRESH_FOR_COURSE_LAUNCH_EVENT = 2;
        private Context _context;
        private IShelfItemClickListener _listener;
        private List<Assignment> _assignments;
        /// <summary>
        /// Tab constant passed in by the caller; PopulateAssignmentCards compares it with
        /// TAB_INELIGIBLE and TAB_ASSIGNED to pick which label to show.
        /// </summary>
        private int _buttonType;
        public AssignmentsAdapter(Context context, List<Assignment> assignments, IShelfItemClickListener listener, int buttonType)
        {
            _context = context;
            _assignments = assignments;
            _listener = listener;
            _buttonType = buttonType;
        }

        /// <summary>
        /// Callback handed to each AssignmentsCardHolder. It routes a tap to the listener, opening
        /// details when the tap asks for them or CommonUtils says the item should open details.
        /// Complete and external-complete taps are never sent this way.
        /// </summary>
        void OnClick(int position, int viewType, object section)
        {
            try
            {
                var item = _assignments[position];
                if ((viewType == CommonUtils.VIEW_START_DETAILS || CommonUtils.GetInstance().OpenDetailsOrHideViewForItem(item))
                    && viewType != CommonUtils.VIEW_EXTERNAL_COMPLETE && viewType != CommonUtils.VIEW_COMPLETE)
                {
                    // Normalises the section to 0 unless it is a boxed int at or above
                    // TAB_ASSIGNED. For example, a string or an int below TAB_ASSIGNED becomes 0.
                    section = section != null && section is int && (int)section >= CommonUtils.TAB_ASSIGNED ? section : 0;
                    _listener.OnShelfItemClicked(item, CommonUtils.VIEW_START_DETAILS, section);
                }
                else if (CommonUtils.GetInstance().IsB2C())
                {
                    _listener.OnShelfItemClicked(item, CommonUtils.VIEW_START_DETAILS,section);
                }
                else
                {
                    _listener.OnShelfItemClicked(item, viewType, section);
                }
            }
            catch (Exception e)
            {
                // Any failure, such as a position outside the list, is logged and the user sees a
                // general error dialog instead of a crash.
                CommonUtils.GetInstance().LogEvent("REALM_DETACHED_ROW", new Dictionary<string, string> { { nameof(AssignmentsAdapter), nameof(OnClick) } });
                Utils.ShowDialog(_context, _context.Resources.GetString(Resource.String.LKEY_TOAST_GENERAL_MESSAGE), _context.Resources.GetString(Resource.String.LKEY_REALM_DETACHED_ERROR),
                                       _context.Resources.GetString(Resource.String.LKEY_OK), false, true, true);
            }
        }

        public override int ItemCount
        {
            get
            {
                // A null list gives an empty view rather than an exception.
                if (_assignments == null) 
                    return 0; 
                return _assignments.Count;
            }
        }

        public override void OnBindViewHolder(RecyclerView.ViewHolder holder, int position)
        {
            // A hard cast; OnCreateViewHolder only creates AssignmentsCardHolder, so every holder
            // here is of that type.
            var assignmentHolder = (AssignmentsCardHolder)holder;
            PopulateAssignmentCards(assignmentHolder, _assignments[position]);
        }

        public override RecyclerView.ViewHolder OnCreateViewHolder(ViewGroup parent, int viewType)
        {
            return new AssignmentsCardHolder(LayoutInflater.From(parent.Context).Inflate(Resource.Layout.assignment_card_2, parent, false), OnClick);
        }

        private void LoadImage(Assignment assignment, AssignmentsCardHolder listHolder)
        {
            // Uses the same placeholder drawable for the loading, error and null-URL cases, so a
            // card never shows a blank image area.
            var drawable = _context.GetDrawable(Resource.Drawable.placeholder);
            var options = new RequestOptions();
            options.Error(drawable);
            options.Placeholder(drawable);
            options.Fallback(drawable);
            // The image URL is built from the product id and the card's dimension resources rather
            // than from a preview path.
            var url = CommonUtils.GetInstance().GetImageUrl(_context.Resources.GetDimension(Resource.Dimension.two_assignment_course_image_width), _context.Resources.GetDimension(Resource.Dimension.two_assignment_course_image_height), null, assignment.ProductId);
            Glide.With(_context).Load(url).Apply(options).Into(listHolder.CoverArt);
        }

        public override void OnBindViewHolder(RecyclerView.ViewHolder holder, int position, IList<Java.Lang.Object> payloads)
        {
            try
            {
                // An empty payload list means a full rebind. Otherwise only the first payload is
                // read and parsed as an int code; codes other than the two constants do nothing.
                if (payloads.Count > 0)
                {
                    var listHolder = holder as AssignmentsCardHolder;
                    if (listHolder != null)
                    {
                        AssignmentsCardHolder assignmentHolder = (AssignmentsCardHolder)holder;
                        Assignment item = _assignments[position];

                        if (int.Parse(payloads[0].ToString()) == PAYLOAD_REFRESH_IMAGE)
                        {
                            LoadImage(item, assignmentHolder);
                        }
                        else if (int.Parse(payloads[0].ToString()) == PAYLOAD_REFRESH_FOR_COURSE_LAUNCH_EVENT)
                        {
                            PopulateAssignmentCards(assignmentHolder, item);
                        }
                    }
                }
                else
                {
                    OnBindViewHolder(holder, position);
                }
            }
            catch (Exception e)
            {
                // A payload that is not an integer, or a stale position, ends here and is only
                // logged.
                CommonUtils.GetInstance().LogEvent("REALM_DETACHED_ROW", new Dictionary<string, string> { { nameof(AssignmentsAdapter), nameof(OnBindViewHolder) } });
            }
        }


        private void PopulateAssignmentCards(AssignmentsCardHolder assignmentHolder, Assignment assignment)
        {
            try
            {
                // Every field is set on each bind because RecyclerView reuses holders, so values
                // from a previous item must be overwritten.
                assignmentHolder.Title.Text = assignment.ProductName;

                // The first three product-type checks are exact, case-sensitive matches; only the
                // training-program check ignores case.
                if (assignment.ProductType == ProductType.virtualClassroom.ToString())
                {
                    assignmentHolder.CourseTitle.Text = "Virtual Classroom";
                }
                else if (assignment.ProductType == ProductType.physicalClassroom.ToString())
                {
                    assignmentHolder.CourseTitle.Text = "Physical Classroom";
                }
                else if (assignment.ProductType == ProductType.classroom.ToString())
                {
                    assignmentHolder.CourseTitle.Text = "Classroom";
                }
                else if (string.Equals(assignment.ProductType, ProductType.trainingProgram.ToString(), StringComparison.OrdinalIgnoreCase))
                {
                    assignmentHolder.CourseTitle.Text = "Training Program";
                }
                else
                {
                    // Any other product type is shown through the camel-casing helper rather than
                    // a fixed label.
                    assignmentHolder.CourseTitle.Text = CommonUtils.GetInstance().GetWithCamelCasing(assignment.ProductType);
                }

                

                LoadImage(assignment, assignmentHolder);

                // Invisible rather than Gone keeps the status view's space, so card layouts stay
                // aligned whether or not a status exists.
                if (assignment.ProductStatus == null)
                    assignmentHolder.Status.Visibility = ViewStates.Invisible;

                else
                {
                    assignmentHolder.Status.Visibility = ViewStates.Visible;
                    Utils.SetAssignmentResultAndTheme(assignment.ProductStatus, _context, assignmentHolder.Status, assignment);
                }

                if (CommonUtils.GetInstance().IsReassigned(assignment))
                {
                    assignmentHolder.Reassigned.Visibility = ViewStates.Visible;
                }
                else
                {
                    assignmentHolder.Reassigned.Visibility = ViewStates.Gone;
                }

                // Both labels are reset to Gone first so a recycled card does not keep a label
                // from its previous item. At most one is shown again below.
                assignmentHolder.TainingPlan.Visibility = ViewStates.Gone;
                assignmentHolder.TainingProgram.Visibility = ViewStates.Gone;
                
                if (_buttonType == CommonUtils.TAB_INELIGIBLE)
                {
                    // A program label appears only with a positive id and a non-empty name. For
                    // example, an id of 0 with a name still leaves it hidden.
                    if (assignment.TrainingProgramId > 0 && !string.IsNullOrEmpty(assignment.TrainingProgramName))
                    {
                        assignmentHolder.TainingPlan.Visibility = ViewStates.Gone;
                        assignmentHolder.TainingProgram.Visibility = ViewStates.Visible;
                        assignmentHolder.TainingProgram.Text = assignment.TrainingProgramName;
                    }
                }
                else if (_buttonType == CommonUtils.TAB_ASSIGNED)
                {
                    if (assignment.TrainingPlanId > 0 && !string.IsNullOrEmpty(assignment.TrainingPlanName))
                    {
                        assignmentHolder.TainingProgram.Visibility = ViewStates.Gone;
                        assignmentHolder.TainingPlan.Visibility = ViewStates.Visible;
                        assignmentHolder.TainingPlan.Text = assignment.TrainingPlanName;
                    }
                }

                // Sets up the card's Read button through the shared helper with the "details" key.
                Utils.SetButtonProperties(_context, assignmentHolder.Read, "details");
            }
            catch (Exception e)
            {
                CommonUtils.GetInstance().LogEvent("REALM_DETACHED_ROW", new Dictionary<string, string> { { nameof(AssignmentsAdapter), nameof(PopulateAssignmentCards) } });
            }
        }
    }
}
