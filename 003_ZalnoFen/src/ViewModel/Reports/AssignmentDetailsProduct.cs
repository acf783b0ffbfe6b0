/*
 * Fetches assignment details per product for a date range and assignment status, maps the reply's
 * status string to a result status and passes it to the command's callback.
 */
using System;
using ZalnoFen.Cloud;
using ZalnoFen.Commands;
using ZalnoFen.Enumerations;
using ZalnoFen.offline;
using Newtonsoft.Json;

namespace ZalnoFen.ViewModel.Reports
{
    public class AssignmentDetailsProduct : BaseViewModel
    {
        ReportAssignmentCommand command;
        APIResponseStatus status = APIResponseStatus.ERROR;
        string data = "";
        public override async void Execute(ICommands commands)
        {
            command = (commands as ReportAssignmentCommand);
            ZalnoFen.Cloud.Model.Response response = await CloudService.GetCloud().GetAssignmenDetailsProduct(command.startDate, command.endDate, command.assignmentStatus);
            // string.Equals compares ordinally and accepts a null status, which fails both tests
            // and falls through to the success branch.
            if (string.Equals(response.status, "error"))
            {
                ZalnoFen.Model.Response.Error errorResponse = JsonConvert.DeserializeObject<ZalnoFen.Model.Response.Error>(response.data);
                data = errorResponse.Message;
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
            // The callback receives response.data in every branch, so an "error" reply reaches it
            // as the raw error JSON; the Message parsed into data is not passed on.
            command.callbackListener(status, response.data);
        }
    }
}
