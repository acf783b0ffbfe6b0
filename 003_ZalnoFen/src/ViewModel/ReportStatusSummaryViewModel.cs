/*
 * Sends the date range and status filter to the cloud and turns the reply into an
 * APIResponseStatus and a text for the command's callback. Unlike ReportAssignmentSummary, an
 * "internalError" reply keeps INTERNAL_ERROR here and is not turned into ERROR.
 */
using ZalnoFen.Cloud;
using ZalnoFen.Commands;
using ZalnoFen.Enumerations;
using Newtonsoft.Json;

namespace ZalnoFen.ViewModel
{
    /// <summary>
    /// Fetches the count of assignments per status for a date range.
    /// </summary>
    public class ReportStatusSummaryViewModel : BaseViewModel
    {
        private APIResponseStatus status = APIResponseStatus.ERROR;
        private string data = "";
        private ReportStatusCommand command;

        public override async void Execute(ICommands commands)
        {
            command = (ReportStatusCommand)commands;
            Cloud.Model.Response response = await CloudService.GetCloud().GetAssignmentStatusSummary(command.startDate, command.endDate, command.assignmentStatus);
            if (string.Equals(response.status, "error"))
            {
                // The error body is expected to be Error JSON. If it cannot be read that way, the
                // exception escapes the async void method and no callback is made.
                ZalnoFen.Model.Response.Error error = JsonConvert.DeserializeObject<ZalnoFen.Model.Response.Error>(response.data);
                data = error.Message;
                status = APIResponseStatus.ERROR;
            }
            else if (string.Equals(response.status, "internalError"))
            {
                data = response.data;
                status = APIResponseStatus.INTERNAL_ERROR;
            }
            else
            {
                data = response.data;
                status = APIResponseStatus.SUCCESS;
            }
            command.callbackListener(status, data);
        }
    }
}
