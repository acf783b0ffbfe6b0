/*
 * Two view models that fetch assignment reports through the cloud service for a date range and
 * assignment status, then pass the result to a ReportAssignmentCommand's callbackListener.
 * AdminAssignmentSummaryProduct requests the summary by product every time it runs.
 * ReportAssignmentDetails requests details grouped by command.groupBy, but only for the
 * REPORTDETAILS action. For any other action it makes no callback.
 */
using ZalnoFen.Cloud;
using ZalnoFen.Cloud.Model;
using ZalnoFen.Commands;
using ZalnoFen.Enumerations;
using ZalnoFen.Model.Response;
using Newtonsoft.Json;

namespace ZalnoFen.ViewModel
{
    public class AdminAssignmentSummaryProduct : BaseViewModel
    {
        private APIResponseStatus status = APIResponseStatus.ERROR;

        private string data = "";
        private ReportAssignmentCommand command;

        public override async void Execute(ICommands commands)
        {
            this.command = (ReportAssignmentCommand)commands;
            Cloud.Model.Response response = await CloudService.GetCloud().GetAssignmentSummaryProduct(command.startDate, command.endDate, command.assignmentStatus);
            if (string.Equals(response.status, "error"))
            {
                Error error = JsonConvert.DeserializeObject<Error>(response.data);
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
                status = APIResponseStatus.SUCCESS; ;
            }
            // The raw response data is passed in every case. On "error" the callback therefore
            // receives the Error JSON itself, while the parsed Message is kept only in the data
            // field.
            command.callbackListener(status, response.data);
        }
    }

    public class ReportAssignmentDetails : BaseViewModel
    {
        private APIResponseStatus status = APIResponseStatus.ERROR;
        private string data = "";
        private ReportAssignmentCommand command;

        public override async void Execute(ICommands commands)
        {
            this.command = (ReportAssignmentCommand)commands;
            if (command.ActionType == ActionType.REPORTDETAILS)
            {
                Cloud.Model.Response response = await CloudService.GetCloud().GetAssignmentDetails(command.startDate, command.endDate, command.assignmentStatus, command.groupBy);
                if (string.Equals(response.status, "error"))
                {
                    Error error = JsonConvert.DeserializeObject<Error>(response.data);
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
                    status = APIResponseStatus.SUCCESS;
                }
                // As in the summary class, the callback receives response.data in every case, and
                // the parsed message stays in the data field.
                command.callbackListener(status, response.data);
            }
        }
    }
}
