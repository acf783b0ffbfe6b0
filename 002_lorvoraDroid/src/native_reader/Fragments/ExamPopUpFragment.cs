/*
 * Runs an exam submission dialog through three panels in one layout: a confirmation, an evaluating
 * animation and the final score. Submitting hides the confirmation, tells the hosting activity
 * through IExamListener.ShowPopUp(1) and starts the animation. SetScore, when called with the
 * result, swaps to the score panel. The review buttons report 2 or 3 to the listener and close the
 * dialog. Show and Dismiss are wrapped so that fragment-state errors are published rather than
 * thrown.
 */
using System;
using System.Collections.Generic;
using Android.Content;
using Android.OS;
using Android.Runtime;
using Android.Views;
using Android.Widget;
using AndroidX.Fragment.App;
using Com.Bumptech.Glide;
using Com.Bumptech.Glide.Request;
using ZalnoFen;
using ZalnoFen.com.dorvanor.reader.models;
using ZalnoFen.Interfaces;

namespace lorvora.Droid.native_reader.Fragments
{
    public class ExamPopUpFragment : DialogFragment
    {
        ImageView _analysisImageView, _passImageView, _evaluatingResultClose;
        LinearLayout _submitViewConfirmation, _EvaluatingResult, _ScoreView;
        /// <summary>
        /// Static, so every instance shares it and keeps the last attached activity that implements
        /// IExamListener. The ?. calls make a missing listener a no-op.
        /// </summary>
        static IExamListener _listener;
        Button _submitTest, _submitViewReviewButton, _ScoreReviewButton;
        TextView _score, _score_title, _yourScoreLabel;

        public override void OnCreate(Bundle savedInstanceState)
        {

            base.OnCreate(savedInstanceState);
        }

        public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
        {
            View view = inflater.Inflate(Resource.Layout.submit_confirmation_view, container, false);
            _analysisImageView = (ImageView)view.FindViewById(Resource.Id.analysisImageView);
            _passImageView = (ImageView)view.FindViewById(Resource.Id.passImageView);
            _evaluatingResultClose = (ImageView)view.FindViewById(Resource.Id.evaluatingResultClose);
            _score_title = (TextView)view.FindViewById(Resource.Id.score_title);
            _submitTest = (Button)view.FindViewById(Resource.Id.submitTest);
            _submitViewReviewButton = (Button)view.FindViewById(Resource.Id.submitViewReviewButton);
            _ScoreReviewButton = (Button)view.FindViewById(Resource.Id.ScoreReviewButton);
            _submitViewConfirmation = (LinearLayout)view.FindViewById(Resource.Id.submitViewConfirmation);
            _EvaluatingResult = (LinearLayout)view.FindViewById(Resource.Id.evaluatingResult);
            _ScoreView = (LinearLayout)view.FindViewById(Resource.Id.scoreView);
            _score = (TextView)view.FindViewById(Resource.Id.score);
            _yourScoreLabel = (TextView)view.FindViewById(Resource.Id.your_score_label);

            
            // The listener is told before the evaluating panel appears; the panel then fades in
            // while Glide plays the animated drawable in it.
            _submitTest.Click += (object sender, EventArgs e) =>
            {

                _submitViewConfirmation.Visibility = ViewStates.Gone;
                _listener?.ShowPopUp(1);
                _EvaluatingResult.Visibility = ViewStates.Visible;
                Android.Views.Animations.Animation animation1 = Android.Views.Animations.AnimationUtils.LoadAnimation(this.Context, Android.Resource.Animation.FadeIn);
                _EvaluatingResult.StartAnimation(animation1);
                Glide.With(this.Context).Load(Resource.Drawable.ezgif).Into(_analysisImageView);
            };
             _evaluatingResultClose.Click += (object sender, EventArgs e) =>
             {
                 Dismiss();
             };
            _submitViewReviewButton.Click += (object sender, EventArgs e) =>
            {
                _listener?.ShowPopUp(2);
                Dismiss();
            };
            _ScoreReviewButton.Click += (object sender, EventArgs e) =>
            {
                _listener?.ShowPopUp(3);
                Dismiss();
            };
            return view;
        }
         /// <summary>
         /// A null result, or a fragment no longer attached (Context is null), closes the dialog
         /// instead. Otherwise the score reads correct over total, so 7 correct of 10 shows "7/10",
         /// and pass or fail chooses the image, heading and label strings. Any exception is sent to
         /// analytics with its stack trace rather than rethrown.
         /// </summary>
         public void SetScore(ExamStatusData data) {
            try {
                if(data == null || Context == null) {
                    Dismiss();
                    return;
                }
                _EvaluatingResult.Visibility = ViewStates.Gone;
                _ScoreView.Visibility = ViewStates.Visible;
                if(data != null) {
                    string scoreMode = data.Correct + "/" + data.Total;
                    _score.Text = scoreMode;
                    if(data.IsPass) {
                       Glide.With(Context).Load(Resource.Drawable.ic_exam_pass_animation).Into(_passImageView);
                       _score_title.Text = GetString(Resource.String.exam_score_mark_pass_head);
                       _yourScoreLabel.Text = GetString(Resource.String.exam_score_score);
                    }else {
                       Glide.With(Context).Load(Resource.Drawable.ic_exam_fail).Into(_passImageView);
                       _score_title.Text = GetString(Resource.String.exam_score_mark_fail_head);
                       _yourScoreLabel.Text = GetString(Resource.String.exam_id_your);
                    }
                }
            }catch(Exception e) {
                Controllers.AnalyticsManager.GetInstance().LogEvent("C-ExamPopup-SetScore", Controllers.AnalyticsManager.EventType.Exam, e.Message, e.Source + "\n Stack trace  : " + e.StackTrace);
            }
        }
        public override void OnActivityCreated(Bundle savedInstanceState)
        {
            // Window animations are set here, once the dialog exists.
            Dialog.Window.SetWindowAnimations(Resource.Style.DialogAnimation);
            base.OnActivityCreated(savedInstanceState);


        }

        public override void OnDestroyView() {
            try {
                // Stops any Glide load into the pass image when the view goes away. An
                // IllegalArgumentException is ignored, and other errors are logged.
                Glide.With(this).Clear(_passImageView);
            } catch (Java.Lang.IllegalArgumentException) {
            } catch (Exception e) {
                Controllers.AnalyticsManager.GetInstance().LogEvent("C-ExamPopup-OnDestroy", Controllers.AnalyticsManager.EventType.Exam, e.Message, e.Source + "\n Stack trace  : " + e.StackTrace);
            }
            base.OnDestroyView();

        }

        public override void OnAttach(Context context)
        {
            base.OnAttach(context);
            // Only replaces the shared listener when the new activity implements IExamListener;
            // otherwise the previous one stays.
            if (Activity is IExamListener)
            {
                _listener = Activity as IExamListener;
            }
        }

        /// <summary>
        /// Adds the dialog with CommitAllowingStateLoss so it can be shown even after the activity
        /// has saved its state. Any exception is published under the C_DialogueShow tag instead of
        /// crashing.
        /// </summary>
        public override void Show(FragmentManager manager, string tag)
        {
            try {
                FragmentTransaction ftrans = manager.BeginTransaction();
                ftrans.Add(this, tag);
                ftrans.CommitAllowingStateLoss();
            }
            catch (Java.Lang.IllegalStateException e) {
                App.PublishEvent.PublishExceptionEvent("C_DialogueShow", e);
            }catch(Exception e) {
                App.PublishEvent.PublishExceptionEvent("C_DialogueShow", e);
            }
        }

        /// <summary>
        /// Also reached from SetScore and the button handlers. A failure to dismiss, such as an
        /// IllegalStateException, is published under the same tag that Show uses.
        /// </summary>
        public override void Dismiss()
        {
            try
            {
                base.Dismiss();
            }
            catch (Java.Lang.IllegalStateException e)
            {
                App.PublishEvent.PublishExceptionEvent("C_DialogueShow", e);
            } catch(Exception e) {
                App.PublishEvent.PublishExceptionEvent("C_DialogueShow", e);
            }
        }
    }
}
