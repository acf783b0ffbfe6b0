/*
 * Shows a single card with one attempt's results: completion date, status, pre-test and post-test
 * scores drawn as circular progress bars, and a retake button. Each bind saves the holder in a
 * field and clears both bars. SetChart then draws whichever scores apply, converting raw scores to
 * a percentage of the total and choosing pass or fail styling against the pass mark. Articulate360
 * products show only the post-test bar, relabelled. setAttempt swaps the attempt and rebinds, and
 * the retake button calls back to the listener with the attempt number and course id.
 */
using System;
using System.Collections.Generic;
using Android.Content;
using Android.Graphics;
using Android.OS;
using Android.Views;
using Android.Widget;
using AndroidX.Core.Content;
using AndroidX.RecyclerView.Widget;
using lorvora.Droid.Helpers;
using ZalnoFen;
using ZalnoFen.Enumerations;
using ZalnoFen.Model;
using ZalnoFen.Model.Coursedetails;
using Newtonsoft.Json;
using lorvora.Droid.Controllers;

namespace lorvora.Droid.Portal.Adapters.Reports
{
    public class AssignmentProgressDetailAdapter : RecyclerView.Adapter
    {

        Context _context;
        List<Attempt> _attemptsDataList;
        /// <summary>
        /// The attempt being shown; setAttempt replaces it.
        /// </summary>
        Attempt _Attempt;
        CourseResultItem _courseData;
		IShelfItemClickListener _clickListener;
        /// <summary>
        /// Set at the start of every bind. resetChart and SetChart draw into it, so they may run
        /// only after OnBindViewHolder has stored a holder.
        /// </summary>
        private ResultProgressViewHolder ProgressHolder;
        private float postScoreValue = -1f, preScoreValue = -1f;

        internal object AddOnScrollListener;
        private const string LESSONSTATUS_INCOMPLETE = "INCOMPLETE";
        private const string LESSONSTATUS_INCOMPLETE_SCOM = "IN_COMPLETE";
        private Assignment _assignment;

        public AssignmentProgressDetailAdapter(Context context, ZalnoFen.Model.Coursedetails.CourseResultItem _courseData, Attempt attempt,IShelfItemClickListener _clickListener, Assignment assignment)
        {
            this._context = context;
            this._attemptsDataList = _courseData.Attempts;
            this._Attempt = attempt;
            this._courseData = _courseData;
            this._clickListener = _clickListener;
            _assignment = assignment;
        }

        /// <summary>
        /// One card only, so the position is never used.
        /// </summary>
        public override int ItemCount => 1;

        public override void OnBindViewHolder(RecyclerView.ViewHolder holder, int position)
        {
            ProgressHolder = (ResultProgressViewHolder)holder;

            ProgressHolder.completedOn.Text = Utils.getCompletedDate(_context, _Attempt.Status.ToUpper(), _Attempt.AttemptEndDate);
            
            if (!string.IsNullOrEmpty(_Attempt.Status))
            {
                Utils.SetAssignmentResultAndTheme(_Attempt.Status.ToUpper(), _context, ProgressHolder.progressStatus, null, null);
            }

            // Clears both bars first, so a rebind after setAttempt does not keep the previous
            // attempt's score where the new one draws nothing.
            resetChart();
            // ProductType is compared case-sensitively with the lower-cased enum name; any other
            // value shows the pre-test bar.
            if(_courseData.ProductType != ProductType.ARTICULATE360.ToString().ToLower())
            {
                SetChart(_Attempt.PassScore, _Attempt.PreTestScore, "PreTest", _Attempt.TotalScore);
                ProgressHolder.preTesting.Visibility = ViewStates.Visible;
            }
            else
            {
                ProgressHolder.postTestlabl.Text = "Exam";
                ProgressHolder.preTesting.Visibility = ViewStates.Gone;
            }
            
            SetChart(_Attempt.PassScore, _Attempt.ActualScore, "PostTest", _Attempt.TotalScore);

            // The retake button appears only for attempts not marked incomplete in either spelling
            // and for sessions not of type IMPORTED.
            if (!string.Equals(_Attempt.Status.ToUpper(), LESSONSTATUS_INCOMPLETE, StringComparison.OrdinalIgnoreCase)
                && !string.Equals(_Attempt.Status.ToUpper(), LESSONSTATUS_INCOMPLETE_SCOM, StringComparison.OrdinalIgnoreCase)
                && !string.Equals(_assignment.SessionType, "IMPORTED", StringComparison.OrdinalIgnoreCase))
            {
                // Here the product type is compared ignoring case, choosing the retake-exam text
                // for Articulate360 and the retake-assignment text otherwise.
                ProgressHolder.ProgressAction.Text = string.Equals(_assignment.ProductType, ProductType.ARTICULATE360.ToString(), StringComparison.OrdinalIgnoreCase) ?
                                                    _context.Resources.GetString(Resource.String.ksRetakeExam) : _context.Resources.GetString(Resource.String.ksRetakeAssignment);
                ProgressHolder.ProgressActionView.Visibility = ViewStates.Visible;
            }
            else
            {
                ProgressHolder.ProgressActionView.Visibility = ViewStates.Gone;
            }
            
        }

        private void resetChart()
        {
            int progress = Resource.Drawable.circle_background_default;

            // Empty text, zero progress, the tint colour and the default circle together describe
            // a bar with no score.
            SetProgressAndStatus(ProgressHolder.PreProgress, ProgressHolder.prePercentage, _context.Resources.GetString(Resource.String.ksEmptyString), 0, Resource.Color.tintColor, progress);
            SetProgressAndStatus(ProgressHolder.PostProgress, ProgressHolder.postPercentage, _context.Resources.GetString(Resource.String.ksEmptyString), 0, Resource.Color.tintColor, progress);

        }

        /// <summary>
        /// Turns a raw score into a percentage and draws it on the pre-test or post-test bar,
        /// chosen by testType.
        /// </summary>
        private void SetChart(string PassScore,string actualScore, string testType,string totalScore)
        {
            // Blank inputs default to a total of 100, a pass mark of 50 and a score of 0. The pass
            // mark keeps only its whole part, so "70.5" becomes 70.
            totalScore = string.IsNullOrWhiteSpace(totalScore) ? "100" : totalScore;
            PassScore = string.IsNullOrWhiteSpace(PassScore) ? "50" : (PassScore.Split('.')[0]);
            actualScore = string.IsNullOrWhiteSpace(actualScore) ? "0" : actualScore;

            int passScore = 50;
            try
            {
                // If parsing fails, the exception is logged twice to analytics, the second time
                // with its stack trace, and the pass mark stays 50.
                passScore = int.Parse(PassScore);
            }
            catch(Exception e)
            {
                AnalyticsManager.GetInstance().LogEvent(nameof(SetChart), (int)DialogType.Toast, e.Message, e.Source);
                AnalyticsManager.GetInstance().LogEvent(nameof(SetChart)+"2", (int)DialogType.Toast, e.Message, e.Source+"\n Stack trace  : "+e.StackTrace);
            }
            // Scores are parsed with the invariant culture, so a dot is the decimal separator
            // whatever the device locale.
            float actualScoreFloat = string.IsNullOrWhiteSpace(actualScore) ? -1 : float.Parse(actualScore, System.Globalization.CultureInfo.InvariantCulture);
            
            float total = string.IsNullOrWhiteSpace(totalScore) ? -1 : float.Parse(totalScore, System.Globalization.CultureInfo.InvariantCulture);

            /**
             * Not Applicable use case handled by setting all the score like actualScore, passScore and total as -1
             * -1 by default sent from the shelf views.
             */
            if (actualScoreFloat != -1)
            {
                // Example: a score of 18 out of a total of 20 gives 90. With a pass mark of 70
                // that is a pass, drawn as "90%" with progress 90 and the good circle.
                actualScoreFloat = (actualScoreFloat / total) * 100;
                int passColor = Resource.Color.actualScorePass;
                int failColor = Resource.Color.actualScoreFail;
                int actualScoreUI = 0;
                int actualprogress = 0;

                // A percentage exactly equal to the pass mark counts as a pass.
                if (actualScoreFloat >= passScore)
                {
                    actualScoreUI = Resource.Drawable.circle_background_good;
                    actualprogress = passColor;
                }
                else
                {
                    actualScoreUI = Resource.Drawable.circle_background_bad;
                    actualprogress = failColor;
                }
                // testType is matched ignoring case; anything other than PreTest draws on the
                // post-test bar.
                if (string.Equals(testType, "PreTest", StringComparison.OrdinalIgnoreCase))
                {
                    // Math.Round and Convert.ToInt32 both round halves to even, so 72.5 shows as
                    // "72%" with progress 72.
                    SetProgressAndStatus(
                        ProgressHolder.PreProgress, 
                        ProgressHolder.prePercentage, 
                        Math.Round(actualScoreFloat) + "%", 
                        Convert.ToInt32(actualScoreFloat), 
                        actualprogress, 
                        actualScoreUI);
                }
                else
                {
                    SetProgressAndStatus(
                        ProgressHolder.PostProgress, 
                        ProgressHolder.postPercentage, 
                        Math.Round(actualScoreFloat) + "%", 
                        Convert.ToInt32(actualScoreFloat), 
                        actualprogress, 
                        actualScoreUI);
                }
            }
        }

        /// <summary>
        /// textColor and progressDrawable are resource ids resolved through ContextCompat, and the
        /// drawable replaces the bar's current one.
        /// </summary>
        private void SetProgressAndStatus(ProgressBar progressBar, TextView progressText, string result, int progress, int textColor, int progressDrawable)
        {
            progressText.Text = result;
            progressText.SetTextColor(new Color(ContextCompat.GetColor(_context, textColor)));
            progressBar.Progress = progress;
            progressBar.ProgressDrawable = ContextCompat.GetDrawable(_context, progressDrawable);
        }

        public override RecyclerView.ViewHolder OnCreateViewHolder(ViewGroup parent, int viewType)
        {
            return new ResultProgressViewHolder(
                               LayoutInflater.From(parent.Context).Inflate(Resource.Layout.card_layout_detailed_progress_and_scores, parent, false), 
                               new Action(Onclick));
        }

        private void Onclick()
        {
			// Does nothing when there is no listener. Otherwise the listener receives the attempt
			// number, the result-page launch type and the course id.
			_clickListener?.OnShelfItemClicked(_Attempt.CurrentAttempt, ShelfItemClickListener.LAUCH_COURSE_RESULT_PAGE, _courseData.Id);
		}

		/// <summary>
		/// Replaces the shown attempt and rebinds the single card, so date, status, bars and button
		/// all reflect the new attempt.
		/// </summary>
		internal void setAttempt(Attempt attempt)
		{
            _Attempt = attempt;
            NotifyDataSetChanged();
		}

        /// <summary>
        /// Looks up the card's views once; a click on the action text runs the adapter's callback.
        /// </summary>
        public class ResultProgressViewHolder : RecyclerView.ViewHolder
        {
            public TextView postTestlabl { get; set; }
            public View preTesting { get; set; }
            public ProgressBar PreProgress { get; set; }
            public ProgressBar PostProgress { get; set; }
            public TextView prePercentage { get; set; }
            public TextView postPercentage { get; set; }
            public TextView completedOn { get; set; }
            public TextView progressStatus { get; set; }
            public TextView ProgressAction { get; set; }
            public LinearLayout ProgressActionView { get; set; }

            public ResultProgressViewHolder(View item, Action listener) : base(item)
            {
                postTestlabl = item.FindViewById<TextView>(Resource.Id.label);
                preTesting = item.FindViewById<View>(Resource.Id.PreTesting);
                PreProgress = item.FindViewById<ProgressBar>(Resource.Id.PreProgress);
                PostProgress = item.FindViewById<ProgressBar>(Resource.Id.PostProgress);
                prePercentage = item.FindViewById<TextView>(Resource.Id.prePercentage);
                postPercentage = item.FindViewById<TextView>(Resource.Id.postPercentage);
                completedOn = item.FindViewById<TextView>(Resource.Id.textViewCompletedOn);
                progressStatus = item.FindViewById<TextView>(Resource.Id.textViewStatus);

                ProgressAction = item.FindViewById<TextView>(Resource.Id.actionButton);
                ProgressActionView = item.FindViewById<LinearLayout>(Resource.Id.cardButtonActionLayout);

                ProgressAction.Click += (sender, e) => { listener(); };
            }
        }
    }
}
