/*
 * Shows the activities of one assignment as a RecyclerView list and sends action-button taps to an
 * IShelfItemClickListener. The activity type comes from CommonUtils, and the same call serves both
 * the row's view type and the click routing. Binding first resets each row's shared fields to
 * defaults, then a switch on the holder's view type fills in dates, title, type label and attempts
 * for that kind of activity. courseFeedbackAvailable is set when a CourseFeedback row binds and is
 * read by FeedbackD rows, so feedback titles depend on the order in which rows are bound. Tapping
 * a row's action button recomputes the type and picks which shelf view the listener should open.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using AndroidX.RecyclerView.Widget;
using Android.Content;
using Android.Views;
using ZalnoFen;
using ZalnoFen.Model;
using ZalnoFen.Model.Home;
using Android.Widget;
using ZalnoFen.offline;
using lorvora.Droid;

namespace lorvora.Droid.Portal.Adapters
{
    /// <summary>
    /// Every view type uses one layout (activities_item_view); rows differ only in what
    /// OnBindViewHolder shows or hides.
    /// </summary>
    class ActivitiesAdapter : RecyclerView.Adapter
    {

        /// <summary>
        /// May be null; OnclickAction then ignores taps.
        /// </summary>
        private IShelfItemClickListener _clickListener;
        private int _selectedHeader;
        private IList<ActivityAssignment> _activityList;
        private Assignment _assignment;
        private Context _context;
        private Product _product;
        private Boolean _isExpand = true;
        /// <summary>
        /// Set to true by the first CourseFeedback row that binds, and never reset in this class. A
        /// FeedbackD row bound after that is titled "... 2", and one bound before it is titled "...
        /// 1".
        /// </summary>
        private Boolean courseFeedbackAvailable = false;
        /// <summary>
        /// Holds the type from the latest GetItemViewType call, not the bound row's type. Bind
        /// uses the holder's ItemViewType instead, so rows follow their own type.
        /// </summary>
        private ActivityType _ActivityType;

        /// <summary>
        /// Keeps the caller's list, assignment and product references as given; the product is used
        /// only for Prerequisite rows.
        /// </summary>
        public ActivitiesAdapter(Context context, IList<ActivityAssignment> assignmentActivity, Assignment assignment, Product product,
            IShelfItemClickListener clickListener)
        {
            _context = context;
            _product = product;
            _clickListener = clickListener;
            _activityList = assignmentActivity;
            _assignment = assignment;
        }

        /// <summary>
        /// A null activity list counts as zero rows rather than throwing.
        /// </summary>
        public override int ItemCount => NoOfItems();

        private int NoOfItems()
        {
            if (_activityList != null)
                return _activityList.Count;
            return 0;
        }

        /// <summary>
        /// Payloads are ignored, so any partial notify causes a full rebind of the row.
        /// </summary>
        public override void OnBindViewHolder(RecyclerView.ViewHolder holder, int position, IList<Java.Lang.Object> payloads)
        {
            OnBindViewHolder(holder, position);
        }

        /// <summary>
        /// Stores the computed type in _ActivityType as a side effect. The bind path reads the
        /// holder's ItemViewType instead.
        /// </summary>
        public override int GetItemViewType(int position)
        {
            var activity = _activityList[position];
            // The enum value cast to int becomes the RecyclerView view type, which comes back
            // later as holder.ItemViewType.
            _ActivityType = CommonUtils.GetInstance()
                                                    .GetActivityType(activity);
            return (int)_ActivityType;
        }

        /// <summary>
        /// Holders are recycled across activity types, so shared views are reset to defaults before
        /// the per-type switch. The whole body sits in a try with an empty catch, so an exception
        /// partway through leaves the row half filled and gives no sign.
        /// </summary>
        public override void OnBindViewHolder(RecyclerView.ViewHolder holder, int position)
        {
            try
            {
                var activity = _activityList[position];
                ActivitiesViewHolder viewHolder = (ActivitiesViewHolder)holder;
                // Anything other than an explicit true, including null on a nullable flag, shows
                // the optional label.
                viewHolder.Mandatory.Text = _context.Resources.GetString(activity.IsMandatory == true ? Resource.String.jallazo_mandatory : Resource.String.jallazo_optional);
                viewHolder.StartDateLayout.Visibility = Android.Views.ViewStates.Visible;
                viewHolder.EndDateLayout.Visibility = Android.Views.ViewStates.Visible;
                viewHolder.StartDateLabel.Text = _context.Resources.GetString(Resource.String.jallazo_start_date);
                viewHolder.EndDateLabel.Text = _context.Resources.GetString(Resource.String.jallazo_end_date);
                // Attempts and pass score start hidden, and only the Course and Other branches
                // show them again.
                showAttemptsAndPassScore(false, viewHolder, activity);
                // Types that match none of these cases keep the defaults set above.
                switch (holder.ItemViewType)
                {
                    case (int)ActivityType.Course:
                        {
                            // A Course row shows only its start date; the end-date block is
                            // hidden.
                            viewHolder.StartDate.Text = Utils.StringToDateTimeFormat(_context, activity.StartAt.ToString());
                            viewHolder.EndDateLayout.Visibility = Android.Views.ViewStates.Gone;

                            viewHolder.Type.Text = _context.Resources.GetString(Resource.String.jallazo_type_scorm);
                            // The title comes from Settings.ActivityName when Settings exists,
                            // otherwise from Meta.ActivityName.
                            viewHolder.Title.Text = activity.Settings == null ? activity.Meta.ActivityName : activity.Settings.ActivityName;
                            showAttemptsAndPassScore(true, viewHolder, activity);
                        }
                        break;

                    case (int)ActivityType.Other:
                        {
                            viewHolder.EndDate.Text = Utils.StringToDateTimeFormat(_context, activity.EndAt.ToString());
                            viewHolder.StartDateLayout.Visibility = Android.Views.ViewStates.Gone;
                            viewHolder.Type.Text = _context.Resources.GetString(Resource.String.jallazo_type_iltclassroom);
                            viewHolder.Title.Text = activity.Settings == null ? activity.Meta.ActivityName : activity.Settings.ActivityName;
                            viewHolder.AttemptsLayout.Visibility = Android.Views.ViewStates.Visible;
                            viewHolder.PassScoreLayout.Visibility = Android.Views.ViewStates.Visible;
                            showAttemptsAndPassScore(true, viewHolder, activity);
                        }
                        break;

                    // A Prerequisite row always shows the mandatory label, relabels both dates and
                    // takes its title from the product rather than the activity.
                    case (int)ActivityType.Prerequisite:
                        {
                            viewHolder.Mandatory.Text = _context.Resources.GetString(Resource.String.jallazo_mandatory);
                            viewHolder.StartDateLabel.Text = _context.Resources.GetString(Resource.String.preRequisiteDate);
                            viewHolder.EndDateLabel.Text = _context.Resources.GetString(Resource.String.jallazo_due_date);
                            viewHolder.StartDate.Text = Utils.StringToDateTimeFormat(_context, activity.StartAt.ToString());
                            viewHolder.EndDate.Text = Utils.StringToDateTimeFormat(_context, activity.EndAt.ToString());
                            viewHolder.Title.Text = _product.Name;
                            // The type label depends on the product's type id. Ids 17, 1, 12, 5
                            // and 6 each have their own label, and any other id gets the generic
                            // others label.
                            switch (_product.ProductTypeId)
                            {
                                case 17:
                                    viewHolder.Type.Text =_context.Resources.GetString(Resource.String.jallazo_type_file);

                                    break;
                                case 1:
                                    viewHolder.Type.Text =_context.Resources.GetString(Resource.String.jallazo_type_course);

                                    break;
                                case 12:
                                    viewHolder.Type.Text =_context.Resources.GetString(Resource.String.jallazo_type_track);
                                    break;
                                case 5:
                                    viewHolder.Type.Text = _context.Resources.GetString(Resource.String.jallazo_type_product);
                                    break;
                                case 6:
                                    viewHolder.Type.Text = _context.Resources.GetString(Resource.String.jallazo_type_blendedlearning);
                                    break;
                                default:
                                    viewHolder.Type.Text =_context.Resources.GetString(Resource.String.jallazo_type_others);
                                    break;
                            }

                        }

                        break;

                    case (int)ActivityType.CourseFeedback:
                        {
                            viewHolder.EndDate.Text = Utils.StringToDateTimeFormat(_context, activity.EndAt.ToString());
                            viewHolder.StartDateLayout.Visibility = Android.Views.ViewStates.Gone;
                            // This row is titled "... 1" and sets the flag that a FeedbackD row
                            // bound later reads.
                            viewHolder.Title.Text = _context.Resources.GetString(Resource.String.jallazo_type_coursefeedback) + " 1";
                            courseFeedbackAvailable = true;
                            viewHolder.Type.Text = _context.Resources.GetString(Resource.String.jallazo_type_feedback);
                        }

                        break;

                    case (int)ActivityType.FeedbackD:
                        {
                            viewHolder.EndDate.Text = Utils.StringToDateTimeFormat(_context, activity.EndAt.ToString());
                            viewHolder.StartDateLayout.Visibility = Android.Views.ViewStates.Gone;
                            // With rows [CourseFeedback, FeedbackD] bound in order, the titles are
                            // "... 1" and "... 2". With only a FeedbackD row, or one bound before
                            // the CourseFeedback row, the title stays "... 1".
                            viewHolder.Title.Text = _context.Resources.GetString(Resource.String.jallazo_type_coursefeedback) + (courseFeedbackAvailable == true ? " 2" : " 1");
                            viewHolder.Type.Text = _context.Resources.GetString(Resource.String.jallazo_type_self_assessment);
                        }

                        break;
                }
                // For three rows, row 0 hides top_points, row 2 hides bottom_points, and row 1
                // shows both.
                if (position == 0)
                {
                    viewHolder.TopPoints.Visibility = ViewStates.Gone;
                }
                else
                {
                    viewHolder.TopPoints.Visibility = ViewStates.Visible;
                }
                if (position == _activityList.Count - 1)
                {
                    viewHolder.BottomPoints.Visibility = ViewStates.Gone;
                }
                else
                {
                    viewHolder.BottomPoints.Visibility = ViewStates.Visible;
                }

                // Clickability depends on earlier non-survey activities in the list, computed
                // against holder.ItemViewType rather than _ActivityType.
                var rowType = (ActivityType)holder.ItemViewType;
                var isActivitiesClickable = CommonUtils.GetInstance().NonSurveyActivitiesPriorOver(_activityList, activity, rowType);

                // The icon and the action button get the same clickability result and row type, so
                // they stay consistent with each other.
                Utils.SetIconImage(_context, activity, viewHolder.TickImage, isActivitiesClickable, _assignment, rowType);
                Utils.SetActivityActionButton(_context, activity, viewHolder.ActionButton, _assignment, isActivitiesClickable, rowType);
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Settings values take priority over the activity's own values. For example, a MinScore of
        /// 80 is shown as "80%".
        /// </summary>
        private void showAttemptsAndPassScore(bool show, ActivitiesViewHolder mHolder, ActivityAssignment activity)
        {
            if (show)
            {
                mHolder.AttemptsLayout.Visibility = Android.Views.ViewStates.Visible;
                mHolder.PassScoreLayout.Visibility = Android.Views.ViewStates.Visible;
                mHolder.NoOfAttempts.Text = activity.Settings != null ? activity.Settings.AttemptLimit.ToString() ?? "" : activity.AttemptLimit.ToString() ?? "";
                mHolder.PassScore.Text = activity.Settings == null ? activity.MinScore.ToString() + '%' : activity.Settings.MinScore.ToString() + '%';

            }
            else
            {
                mHolder.AttemptsLayout.Visibility = Android.Views.ViewStates.Gone;
                mHolder.PassScoreLayout.Visibility = Android.Views.ViewStates.Gone;
            }
        }

        /// <summary>
        /// viewType is not used, because every type inflates the same layout. attachToRoot is
        /// false, since RecyclerView attaches the view itself.
        /// </summary>
        public override RecyclerView.ViewHolder OnCreateViewHolder(ViewGroup parent, int viewType)
        {
            View itemView = LayoutInflater.From(parent.Context).
                        Inflate(Resource.Layout.activities_item_view, parent, false);

            // The holder calls OnclickAction with its layout position when the action button is
            // tapped.
            return new ActivitiesViewHolder(itemView, OnclickAction);

        }

        /// <summary>
        /// The type is recomputed from the activity, not taken from the holder. Course and Other
        /// send the activity with Activity_View. Prerequisite looks up the assignment's product in
        /// the local DB. CourseFeedback opens self-rating feedback, and every other type, FeedbackD
        /// included, opens OpenFeedback.
        /// </summary>
        private void OnclickAction(int position)
        {
            if (_clickListener != null)
            {
               var activity = _activityList[position];
                var type = CommonUtils.GetInstance().GetActivityType(activity);

                if (type == ActivityType.Course || type == ActivityType.Other)
                    _clickListener.OnShelfItemClicked(_activityList[position],
                            (int)ShelfViewType.Activity_View, null);
                else if (type == ActivityType.Prerequisite)
                {
                    // When this check is true, the product opens in the prerequisite-enroll view;
                    // otherwise its content opens directly.
                    if(CommonUtils.GetInstance().OpenDetailsOrHideViewForItem(_assignment))
                        _clickListener.OnShelfItemClicked(DBService.GetDB().GetProduct(_assignment.ProductId),
                            (int)ShelfViewType.PreRequesiteEnroll, _assignment);
                    else
                        _clickListener.OnShelfItemClicked(DBService.GetDB().GetProduct(_assignment.ProductId),
                            (int)ShelfViewType.OpenContent, _assignment);

                }
                else if (type == ActivityType.CourseFeedback)
                {
                    _clickListener.OnShelfItemClicked(_assignment,
                            (int)ShelfViewType.OpenSelfRatingFeedback, null);
                }
                else
                    _clickListener.OnShelfItemClicked(_assignment,
                            (int)ShelfViewType.OpenFeedback, null);


            }
        }
    }

    /// <summary>
    /// Caches the row's views by id once per holder. Only ActionButton gets a click handler.
    /// </summary>
    public class ActivitiesViewHolder : RecyclerView.ViewHolder
    {
        public ImageView TickImage { get; set; }
        public View TopPoints { get; set; }
        public View BottomPoints { get; set; }
        public TextView Title { get; set; }
        public TextView Type { get; set; }
        public TextView Mandatory { get; set; }
        public TextView StartDateLabel { get; set; }
        public TextView StartDate { get; set; }
        public View StartDateLayout { get; set; }
        public TextView EndDateLabel { get; set; }
        public TextView EndDate { get; set; }
        public View EndDateLayout { get; set; }
        public TextView NoOfAttempts { get; set; }
        public View AttemptsLayout { get; set; }
        public TextView PassScore { get; set; }
        public View PassScoreLayout { get; set; }
        public Button ActionButton { get; set; }


        public ActivitiesViewHolder(View item, System.Action<int> listener) : base(item)
        {
            TickImage = item.FindViewById<ImageView>(Resource.Id.iv_tick);
            TopPoints = item.FindViewById<View>(Resource.Id.top_points);
            BottomPoints = item.FindViewById<View>(Resource.Id.bottom_points);
            Title = item.FindViewById<TextView>(Resource.Id.tv_details_title);
            Type = item.FindViewById<TextView>(Resource.Id.tv_details_type);
            Mandatory = item.FindViewById<TextView>(Resource.Id.tv_details_mandatory);
            StartDateLabel = item.FindViewById<TextView>(Resource.Id.tv_start_date_label);
            StartDate = item.FindViewById<TextView>(Resource.Id.tv_details_start_date);
            StartDateLayout = item.FindViewById<View>(Resource.Id.start_date_layout);
            EndDateLabel = item.FindViewById<TextView>(Resource.Id.tv_end_date_label);
            EndDate = item.FindViewById<TextView>(Resource.Id.tv_details_end_date);
            EndDateLayout = item.FindViewById<View>(Resource.Id.end_date_layout);
            NoOfAttempts = item.FindViewById<TextView>(Resource.Id.tv_details_attempts);
            AttemptsLayout =item.FindViewById<View>(Resource.Id.activity_attempt_title);
            PassScore = item.FindViewById<TextView>(Resource.Id.tv_details_passscore);
            PassScoreLayout = item.FindViewById<View>(Resource.Id.PassScoreHide);
            ActionButton = item.FindViewById<Button>(Resource.Id.btn_action);
            // LayoutPosition is read when the tap happens, so a row that has moved reports its
            // current position.
            ActionButton.Click += (sender, e) => listener(base.LayoutPosition);
        }
    }

}
