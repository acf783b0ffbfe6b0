/*
 * Shows the questions of one feedback of an assignment in a list and sends the answers. OnCreate
 * reads the two ids from the intent and loads the assignment and its feedback from the local
 * database. It then shows the stored questions, or fetches them first and reloads. The adapter
 * calls OnSubmit through IFeedbackOptions. Once every question passes validation, SubmitAnswers
 * sends the stored responses, clears them, marks the feedback completed and closes the screen.
 */
using Android.App;
using Android.OS;
using Android.Views;
using Android.Widget;
using AndroidX.AppCompat.App;
using AndroidX.RecyclerView.Widget;
using lorvora.Droid.Portal.Adapters;
using Newtonsoft.Json;
using ZalnoFen;
using ZalnoFen.Cloud;
using ZalnoFen.Cloud.Model;
using ZalnoFen.Commands;
using ZalnoFen.Enumerations;
using ZalnoFen.Model;
using ZalnoFen.Model.Feedback;
using ZalnoFen.Model.Response;
using ZalnoFen.offline;
using ZalnoFen.ViewModel;
using Toolbar = AndroidX.AppCompat.Widget.Toolbar;

namespace lorvora.Droid.Portal.Activities
{
    /// <summary>
    /// The form of one survey or feedback ("assignmentFeedbackId") of an assignment
    /// ("assignmentId", its number). Questions not yet stored are fetched first; Submit shows which
    /// questions still lack a valid answer.
    /// </summary>
    [Activity(Label = "FeedbackActivity", Theme = "@style/Theme.DetailsActivity", ScreenOrientation = Android.Content.PM.ScreenOrientation.Portrait, WindowSoftInputMode = SoftInput.AdjustResize)]
    public class FeedbackActivity : AppCompatActivity, IFeedbackOptions
    {
        private int _assignmentId;
        private int _feedbackAssignmentId;
        /// <summary>
        /// LoadFeedback replaces both objects each time it runs, so the adapter must be built from
        /// them after the last reload, as ShowQuestions does.
        /// </summary>
        private Assignment _assignment;
        private FeedbackAssignment _feedbackAssignment;
        private FeedbackAdapter _adapter;
        private RecyclerView _recyclerView;

        protected override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);
            SetContentView(Resource.Layout.activity_feedback);

            SetSupportActionBar(FindViewById<Toolbar>(Resource.Id.toolbar));
            SupportActionBar.SetDisplayShowTitleEnabled(false);
            SupportActionBar.SetDisplayHomeAsUpEnabled(true);
            _recyclerView = FindViewById<RecyclerView>(Resource.Id.recyclerView);
            _recyclerView.SetLayoutManager(new LinearLayoutManager(this));

            // Both ids are -1 when the extra is absent.
            _assignmentId = Intent.GetIntExtra("assignmentId", -1);
            _feedbackAssignmentId = Intent.GetIntExtra("assignmentFeedbackId", -1);
            LoadFeedback();
            // LoadFeedback must have run before this line, because the title and the question
            // check read the objects it loads.
            FindViewById<TextView>(Resource.Id.toolbar_title).Text = _assignment.ProductName;
            // An empty question list means the questions were never stored on the device, so they
            // are fetched from the server. Otherwise the stored ones are shown at once.
            if (_feedbackAssignment.Feedback.questions.Count == 0)
            {
                FetchQuestions();
            }
            else
            {
                ShowQuestions();
            }
        }

        private void LoadFeedback()
        {
            _assignment = DBService.GetDB().GetAssignment(_assignmentId);
            // Picks the entry whose id was passed as assignmentFeedbackId from the assignment's
            // feedback list.
            _feedbackAssignment = CommonUtils.GetInstance().GetFeedbackAssignment(_assignment.AssignmentFeedbacks, _feedbackAssignmentId);
        }

        private void FetchQuestions()
        {
            Utils.ShowProgressDialog(this, GetString(Resource.String.please_wait));
            FeedbackQuestionsCommand command = new FeedbackQuestionsCommand();
            command.feedbackId = _feedbackAssignment.Feedback.Id;
            command.assignmentId = _assignmentId;
            command.feedbackAssignmentId = _feedbackAssignmentId;
            // The callback is marshalled with RunOnUiThread because it dismisses a dialog and sets
            // views.
            command.callbackListener = (status, data) => RunOnUiThread(() =>
            {
                Utils.CancelProgressDialog();
                if (status == APIResponseStatus.SUCCESS)
                {
                    // The questions were stored on the assignment's feedback.
                    LoadFeedback();
                    ShowQuestions();
                }
                else
                {
                    // On failure, data becomes the dialog's message and the list gets no adapter.
                    Utils.ShowDialog(this, GetString(Resource.String.an_error_occurred), data, GetString(Resource.String.ok), true);
                }
            });
            new FeedbackQuestionViewmodel().Execute(command);
        }

        private void ShowQuestions()
        {
            _adapter = new FeedbackAdapter(_feedbackAssignment, _assignment, this);
            _recyclerView.SetAdapter(_adapter);
        }

        /// <summary>
        /// Marks the questions whose answer is missing or not valid; once every one is answered the
        /// answers go to the server, and the survey (and a survey assignment) is marked completed here.
        /// </summary>
        public void OnSubmit()
        {
            // With Validate set, the adapter marks missing or invalid answers when it rebinds. The
            // rebind runs even when every answer turns out valid.
            _adapter.Validate = true;
            _adapter.NotifyDataSetChanged();
            Feedback feedback = _feedbackAssignment.Feedback;
            for (int i = 0; i < feedback.questions.Count; i++)
            {
                // Stops at the first question, by its index in feedback.questions, whose answer
                // fails. With zero questions the loop is skipped and the answers are sent
                // directly.
                if (!CommonUtils.GetInstance().IsValidResponse(_feedbackAssignment, i))
                {
                    return;
                }
            }
            SubmitAnswers();
        }

        private async void SubmitAnswers()
        {
            Utils.ShowProgressDialog(this, GetString(Resource.String.please_wait));
            // The responses the adapter stored are read back by the feedback assignment's id and
            // sent together with it.
            Response response = await CloudService.GetCloud().SubmitFeedbackResponse(_feedbackAssignment, CommonUtils.GetInstance().GetFeedbackResponse(_feedbackAssignment.Id));
            RunOnUiThread(() =>
            {
                Utils.CancelProgressDialog();
                // A status of "data" is success. "error" carries a JSON Error whose Message is
                // shown, and any other status shows data as it is.
                if (response.status == "data")
                {
                    // Stored responses are dropped only after the server accepts them, so a failed
                    // submit keeps them for another try.
                    CommonUtils.GetInstance().ClearFeedbackResponse(_feedbackAssignment.Id);
                    DBService.GetDB().UpdateAssignmentFeedbackStatus(_feedbackAssignment, CourseStatus.COMPLETED);
                    // The survey's card reads the assignment's status.
                    if (_assignment.Type == (int)AssignmentType.SURVEY_ASSIGNMENT)
                    {
                        DBService.GetDB().UpdateAssignmentProductStatus(_assignmentId, CourseStatus.COMPLETED);
                    }
                    Finish();
                    return;
                }
                string message = response.status == "error" ? JsonConvert.DeserializeObject<Error>(response.data).Message : response.data;
                Utils.ShowDialog(this, GetString(Resource.String.an_error_occurred), message, GetString(Resource.String.ok), true);
            });
        }

        public override bool OnSupportNavigateUp()
        {
            // The toolbar's up arrow behaves like the back button.
            OnBackPressed();
            return true;
        }
    }
}
