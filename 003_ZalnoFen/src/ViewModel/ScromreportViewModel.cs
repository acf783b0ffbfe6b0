/*
 * Requests the report for the command's product id and user id, with an empty third argument and
 * the app's tenant, then reduces the reply to a status and text for the command's callback.
 */
using ZalnoFen.Cloud;
using ZalnoFen.Cloud.Model;
using ZalnoFen.Commands;
using ZalnoFen.Enumerations;
using ZalnoFen.Model.Response;
using Newtonsoft.Json;

namespace ZalnoFen.ViewModel
{
    /// <summary>
    /// Fetches the results report of a product (its assignments and attempts) for the signed-in
    /// user.
    /// </summary>
    public class ScromreportViewModel : BaseViewModel
    {
        private APIResponseStatus status = APIResponseStatus.ERROR;
        private string data = "";
        private DetailsCommand command;

        public override async void Execute(ICommands commands)
        {
            command = (DetailsCommand)commands;
            // This call is awaited inside async void, so a failure here or while parsing the error
            // body ends the method without a callback.
            Response response = await CloudService.GetCloud().GetScormReportAsync(command.id, command.userId, "", App.TenantID);
            if (response.status == "error")
            {
                Error error = JsonConvert.DeserializeObject<Error>(response.data);
                data = error.Message;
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
            // The callback runs once per Execute: with the server's Message for "error", and with
            // the raw body otherwise.
            command.callbackListener(status, data);
        }
    }
}
