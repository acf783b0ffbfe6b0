/*
 * Turns the cloud reply into one of three statuses and calls the command's callback with that
 * status and a text once the fetch has finished. An "error" reply is read as an Error JSON body,
 * so the caller gets only its Message and not the raw body.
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
    /// Fetches a certificate by id; on success the callback gets the reply with its "certificate"
    /// object, on error the server's message.
    /// </summary>
    public class CertificateViewModel : BaseViewModel
    {
        /// <summary>
        /// These are only start values, because every branch below sets both fields before the
        /// callback runs.
        /// </summary>
        private APIResponseStatus status = APIResponseStatus.ERROR;
        private string data = "";
        private CertificateCommand command;

        /// <summary>
        /// Because this is async void, the caller cannot await it. An exception from the fetch or
        /// from parsing the error body ends the method without calling the callback.
        /// </summary>
        public override async void Execute(ICommands commands)
        {
            command = (CertificateCommand)commands;
            Response response = await CloudService.GetCloud().FetchCertificate(command.certificateid);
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
            command.callbackListener(status, data);
        }
    }
}
