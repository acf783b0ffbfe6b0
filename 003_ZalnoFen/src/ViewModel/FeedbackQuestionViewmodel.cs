/*
 * Fetches the questions of one feedback form, caches them in the local database on success and
 * passes the outcome to the command's callback.
 */
using System;
using ZalnoFen.Enumerations;
using ZalnoFen.Commands;
using ZalnoFen.Cloud.Model;
using ZalnoFen.Model.Response;
using ZalnoFen.offline;

namespace ZalnoFen.ViewModel
{
    public class FeedbackQuestionViewmodel : BaseViewModel
    {
        private FeedbackQuestionsCommand command;
        private APIResponseStatus status = APIResponseStatus.ERROR;
        /// <summary>
        /// Every branch below overwrites this default message before the callback fires.
        /// </summary>
        private string data = "Some Error Happend";
        public override async void Execute(ICommands commands)
        {
            command = (FeedbackQuestionsCommand)commands;
            Response response = await Cloud.CloudService.GetCloud().FetchFeedbackQuestion(command.feedbackId);
            // For error the body is deserialized as an Error, and only its Message reaches the
            // callback.
            if (response.status == "error")
            {
                Error err = Newtonsoft.Json.JsonConvert.DeserializeObject<Error>(response.data);
                data = err.Message;
                status = APIResponseStatus.ERROR;
            }
            else if (response.status == "internalError")
            {
                data = response.data;
                status = APIResponseStatus.INTERNAL_ERROR;
            }
            else
            {
                // Any status other than error or internalError, such as success, takes this
                // branch.
                data = response.data;
                status = APIResponseStatus.SUCCESS;
                // The questions are stored under the feedback, assignment and feedback-assignment
                // ids taken from the command.
                DBService.GetDB().AddFeedbackQuestions(command.feedbackId,command.assignmentId,command.feedbackAssignmentId, data);
            }
            command.callbackListener.Invoke(status, data);

        }
    }
}
