/*
 * Fetches institution details for the id carried by a DetailsCommand and reports the outcome
 * through that command's responseCallbackListener. Execute stores the command and the serializer
 * settings, then runs the cloud request on a thread-pool task. ProcessResponse maps the response
 * status to an APIResponseStatus and a message before invoking the callback, so the callback may
 * arrive off the calling thread.
 */
using System;
using System.Threading.Tasks;
using ZalnoFen.Cloud;
using ZalnoFen.Cloud.Model;
using ZalnoFen.Commands;
using ZalnoFen.Enumerations;
using ZalnoFen.Model.Dashboard;
using ZalnoFen.Model.Response;
using ZalnoFen.offline;
using Newtonsoft.Json;

namespace ZalnoFen.ViewModel
{
    public class InstitutionDetailsViewModel : BaseViewModel
    {
        private APIResponseStatus status = APIResponseStatus.ERROR;

        private string data = "Sorry Something went wrong. Please try after some time.";
        private DetailsCommand command;
        private JsonSerializerSettings _settingsJson;

        public override async void Execute(ICommands commands)
        {
            this.command = (DetailsCommand)commands;
            _settingsJson = new JsonSerializerSettings
            {
                NullValueHandling = NullValueHandling.Ignore,
                MissingMemberHandling = MissingMemberHandling.Ignore
            };

            await Task.Run(async () =>
            {
                ProcessResponse(await CloudService.GetCloud().FetchInstitutionLogoAsync(command.id));
            });
        }
        private void ProcessResponse(Cloud.Model.Response response)
        {
            // A status of "error" carries an Error JSON body, and its Message becomes the callback
            // text. "internalError" passes the raw data through. Any other status counts as
            // success, with the raw data as the payload.
            if (response.status == "error")
            {
                Error e = JsonConvert.DeserializeObject<Error>(response.data, _settingsJson);
                data = e.Message;
                status = APIResponseStatus.ERROR;
            }
            else if (response.status == "internalError")
            {
                data = response.data;
                status = APIResponseStatus.ERROR;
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
