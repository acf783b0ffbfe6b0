using ZalnoFen.Cloud;
using ZalnoFen.Commands;
using ZalnoFen.Enumerations;
using Newtonsoft.Json;

namespace ZalnoFen.ViewModel
{
    /// <summary>
    /// Fetches the assignment summary per learner for a date range and status, narrowed to a
    /// product and session when the command names them.
    /// </summary>
    public class ReportAssignmentSummary : BaseViewModel
    {
        private APIResponseStatus status = APIResponseStatus.ERROR;
        private string data = "";
        private ReportAssignmentCommand command;

        public override async void Execute(ICommands commands)
        {
            command = (ReportAssignmentCommand)commands;
            Cloud.Model.Response response = await CloudService.GetCloud().GetAssignmentSummary(command.startDate, command.endDate, command.assignmentStatus, command.productId, command.sessionId, command.isExpand);
            if (string.Equals(response.status, "error"))
            {
                ZalnoFen.Model.Response.Error error = JsonConvert.DeserializeObject<ZalnoFen.Model.Response.Error>(response.data);
                data = error.Message;
                status = APIResponseStatus.ERROR;
            }
            else if (string.Equals(response.status, "internalError"))
            {
                data = response.data;
                // The summary screen tells a failure by ERROR alone.
                status = APIResponseStatus.ERROR;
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
