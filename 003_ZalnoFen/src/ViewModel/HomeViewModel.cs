using System;
using ZalnoFen.Cloud.Model;
using ZalnoFen.Commands;
using ZalnoFen.Enumerations;
using ZalnoFen.Model.Response;
using ZalnoFen.offline;

///<summary>
/// This class defines the functionality of the output for the
/// home Command.
/// </summary>
namespace ZalnoFen.ViewModel
{
    public class HomeViewModel : BaseViewModel
    {


        /// <summary>
        /// Static, so the last successful home page reply is shared by all instances and read
        /// elsewhere without a new fetch.
        /// </summary>
        public static String homepagedata = "";

        private HomeCommand command;

        private APIResponseStatus status = APIResponseStatus.ERROR;


        private string data = "Some Error Happend";

        /// <summary>
        /// Execute function of Home will take Command as 
        /// input and return command after execution.
        /// </summary>
        public  override async void Execute(ICommands commands)
        {

            command = (HomeCommand)commands;

            Response response = await Cloud.CloudService.GetCloud().GetHomePageAsync();
            if(response.status=="error")
            {
                Error err = Newtonsoft.Json.JsonConvert.DeserializeObject<Error>(response.data);
                data = err.Message;
                status = APIResponseStatus.ERROR;
            }else if(response.status == "internalError")
            {
                data = response.data;
                status = APIResponseStatus.INTERNAL_ERROR;
            }
            else
            {
                data = response.data;
                status = APIResponseStatus.SUCCESS;
                // Updated only on success. Errors leave the previous cached page in place.
                homepagedata = data;
            }
            // This handler uses responseCallbackListener, not callbackListener like the others.
            command.responseCallbackListener.Invoke(status, data);
        }
    }
}
