/*
 * Requests subscription products for the command's subscription type and passes the callback
 * SUCCESS or INTERNAL_ERROR with the raw body, or ERROR with the parsed error message.
 */
using System;
using ZalnoFen.Cloud;
using ZalnoFen.Commands;
using ZalnoFen.Commands.Redesign;
using ZalnoFen.Enumerations;
using Newtonsoft.Json;

namespace ZalnoFen.ViewModel.Redesign
{
    public class DashboardSubscribedViewModel : BaseViewModel
    {
        DashboardSubscribedCommand Command;
        APIResponseStatus status = APIResponseStatus.ERROR;
        string data = "";
        /// <summary>
        /// As an async void method, Execute returns at the first await and its caller cannot
        /// observe exceptions; the callback is the only signal of completion.
        /// </summary>
        public override async void Execute(ICommands commands)
        {
            Command = commands as DashboardSubscribedCommand;
            // Command comes from an as-cast, so a command of another type leaves it null and this
            // line throws.
            Cloud.Model.Response response = await CloudService.GetCloud().GetDashboardSubscriptionProducts(Command.SubscriptionType);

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
            Command.callbackListener(status, data);
        }
    }
}
