/*
 * Runs the resume-exam fetch on a thread-pool task and passes the reply to ProcessResponse, which
 * sets the status and text and then calls responseCallbackListener. The callback therefore runs
 * away from the caller's thread, so any screen update made in it has to be marshalled back to the
 * UI thread.
 */
using ZalnoFen.Cloud;
using ZalnoFen.Commands;
using ZalnoFen.Enumerations;
using Newtonsoft.Json;
using System.Threading.Tasks;

namespace ZalnoFen.ViewModel
{
    /// <summary>
    /// Fetches the command's exam test instance from the cloud and maps the reply to a status and
    /// message for the command's response callback.
    /// </summary>
    public class ResumeExamViewmodel : BaseViewModel
    {
        ResumeExamCommand command;
        APIResponseStatus status = APIResponseStatus.ERROR;
        string data = "Sorry Something went wrong. Please try after some time.";

        public override void Execute(ICommands commands)
        {
            // The as cast gives null for any other command type; the lambda would then throw on
            // command.examid inside the task, and no callback would follow.
            command = commands as ResumeExamCommand;
            Task.Run(async () =>
            {
                var response = await CloudService.GetCloud().GetResumeExamAsync(command.examid);
                ProcessResponse(response);
            });
        }

        /// <summary>
        /// This method is public but depends on command having been set by Execute; without that it
        /// throws before any callback.
        /// </summary>
        public void ProcessResponse(Cloud.Model.Response response)
        {
            if (response.status == "error")
            {
                ZalnoFen.Model.Response.Error errorResponse = JsonConvert.DeserializeObject<ZalnoFen.Model.Response.Error>(response.data);
                data = errorResponse.Message;
                status = APIResponseStatus.ERROR;
            }
            else if (response.status == "internalError")
            {
                data = response.data;
                status = APIResponseStatus.INTERNAL_ERROR;
            }
            else
            {
                data = response.data;
                status = APIResponseStatus.SUCCESS;
            }
            command.responseCallbackListener(status, data);
        }
    }
}
