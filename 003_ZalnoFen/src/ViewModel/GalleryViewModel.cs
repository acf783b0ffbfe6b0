using System;
using ZalnoFen.Cloud.Model;
using ZalnoFen.Commands;
using ZalnoFen.Enumerations;
using ZalnoFen.Model.Response;
using ZalnoFen.offline;


///<summary>
/// This class defines the functionality of the output for the
/// Gallary Command.
/// </summary>
namespace ZalnoFen.ViewModel
{
    public class GalleryViewModel : BaseViewModel
    {
        private APIResponseStatus status = APIResponseStatus.ERROR;
        /// <summary>
        /// Starts empty, so a caller never gets the raw payload here unless the service replied.
        /// Every branch overwrites it.
        /// </summary>
        private string data = "";
        private NavigationCommand command;

        /// <summary>
        /// Execute function of Gallary will take Command as 
        /// input and return command after execution.
        /// </summary>
        public override async void Execute(ICommands commands)
        {
            command = (NavigationCommand)commands;
            Response response = await Cloud.CloudService.GetCloud().GetSectionAsync(command.Id);
            // The branching matches the home and feedback handlers: on "error" the Error message
            // is passed up, on "internalError" the raw data, and anything else counts as success.
            if (response.status == "error")
            {
                Error err = Newtonsoft.Json.JsonConvert.DeserializeObject<Error>(response.data);
                data = err.Message;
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
            command.callbackListener.Invoke(status, data);
        }
    }
}
