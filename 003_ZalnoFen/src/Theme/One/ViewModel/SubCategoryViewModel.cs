/*
 * Requests the sub-categories for command.categoryId from the cloud service and passes the outcome
 * to the command's callback. A successful response is passed on as raw text and is neither parsed
 * nor stored.
 */
using System;

using ZalnoFen.Commands;
using ZalnoFen.Cloud;
using ZalnoFen.Cloud.Model;
using ZalnoFen.Enumerations;
using ZalnoFen.Theme.One.Commands;
using ZalnoFen.ViewModel;
using ZalnoFen.Model.Response;
using Newtonsoft.Json;

namespace ZalnoFen.Theme.One.ViewModel
{
    public class SubCategoryViewModel : BaseViewModel
    {
        SubCategoryCommand command;
        APIResponseStatus status = APIResponseStatus.ERROR;
        string data = "";

        /// <summary>
        /// Async void: exceptions from the fetch or parsing reach the callback as INTERNAL_ERROR.
        /// </summary>
        public override async void Execute(ICommands commands)
        {
             // The cast comes before the try, so a command of another type throws here instead of
             // reaching the callback.
             command = (SubCategoryCommand)commands;
            try
            {
            // Code up to this await runs on the caller's thread. Execute returns to the caller at
            // the await, and the rest runs when the fetch completes.
            Response response = await CloudService.GetCloud().GetSubCategoriesAsync(command.categoryId, -1, -1);
            if (response.status == "error") {
                // For an "error" status, the reported text is the Message of the JSON in
                // response.data, not the raw body.
                Error error = JsonConvert.DeserializeObject<Error>(response.data);
                data = error.Message;
                status = APIResponseStatus.ERROR;
            } else if (response.status == "internalError") {
                data = response.data;
                status = APIResponseStatus.INTERNAL_ERROR;
            } else {
                // On success, data is the unparsed response body, left for the listener to
                // deserialize.
                data = response.data;
                status = APIResponseStatus.SUCCESS;
            }
            }
            catch (Exception ex)
            {
                data = ex.Message;
                status = APIResponseStatus.INTERNAL_ERROR;
            }
            command.callbackListener(status, data);
        }
    }
}
