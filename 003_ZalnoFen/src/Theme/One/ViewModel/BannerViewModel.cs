/*
 * Fetches banners from the cloud service on a background task and reports the outcome to the
 * command's callback as a status plus text: the raw body on success or internal error, and the
 * parsed message on an error reply.
 */
using System;
using ZalnoFen.Cloud;
using ZalnoFen.Commands;
using ZalnoFen.Enumerations;
using ZalnoFen.Model.Home;
using ZalnoFen.offline;
using ZalnoFen.Theme.One.Commands;
using ZalnoFen.ViewModel;
using Newtonsoft.Json;
using System.Threading.Tasks;
using ZalnoFen.Theme.One;

namespace ZalnoFen.Theme.One.ViewModel
{
    public class BannerViewModel : ZalnoFen.ViewModel.BaseViewModel
    {
        /// <summary>
        /// command, status and data live on the instance, so a second Execute overwrites the values
        /// left by the first.
        /// </summary>
        BannerCommand command;
        APIResponseStatus status = APIResponseStatus.ERROR;
        string data = "";

        public override void Execute(ICommands commands)
        {
            command = commands as BannerCommand;
            // Execute returns at once; the callback runs later on a thread-pool thread, so a
            // listener that touches UI has to marshal back itself.
            Task.Run(async () =>
            {
                try
                {
                var response = await CloudService.GetCloud().GetBannersAsync();
                if (response.status == "error")
                {
                    // An "error" reply carries a JSON error object, and only its Message is passed
                    // on instead of the raw body.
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
                }
                catch (Exception ex)
                {
                    // Any exception from the call or from parsing becomes INTERNAL_ERROR with the
                    // exception's message, so the callback below still fires.
                    data = ex.Message;
                    status = APIResponseStatus.INTERNAL_ERROR;
                }
                command.callbackListener(status, data);
            });
        }

    }
}
