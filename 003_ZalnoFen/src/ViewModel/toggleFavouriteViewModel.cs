/*
 * Toggles an item's favourite state on the server in a background task, logs the reply, updates
 * the local database on success, and reports the status, raw reply and item id to the command's
 * favourite callback.
 */
using System;
using ZalnoFen.Cloud;
using ZalnoFen.Commands;
using ZalnoFen.Enumerations;
using ZalnoFen.offline;
using Newtonsoft.Json;
using System.Threading.Tasks;
using Constants = ZalnoFen.Constants;

namespace ZalnoFen.ViewModel
{
    public class toggleFavouriteViewModel : BaseViewModel
    {
        ToggleFavouriteSyncCommand command;
        APIResponseStatus status = APIResponseStatus.ERROR;
        public override void Execute(ICommands commands)
        {
            command = (commands as ToggleFavouriteSyncCommand);
            // Execute returns before the request finishes, and the callback runs on a thread-pool
            // thread.
            Task.Run(async () =>
            {
                var response = await CloudService.GetCloud().toggleFavouriteStatus(command.id);
                System.Console.WriteLine(">>>>>>>>= " + response.data);
                System.Console.WriteLine(">>>>>>>>= " + (String)response);
                if (response.status == "error")
                {
                    status = APIResponseStatus.ERROR;
                    // The item id is passed back in every branch, so the listener can match the
                    // reply to its item.
                    command.toggleFavouriteCallbackListener(status, response.data, command.id);
                }
                else if (response.status == "internalError")
                {
                    status = APIResponseStatus.INTERNAL_ERROR;
                    command.toggleFavouriteCallbackListener(status, response.data, command.id);
                }
                else
                {
                    status = APIResponseStatus.SUCCESS;
                    // The stored state is true when the reply text contains "true" anywhere; a
                    // body such as {"favourite":true} stores true, and a body without that
                    // substring stores false.
                    DBService.GetDB().UpdateFavouriteStatus(command.id, response.data.Contains("true") ? true : false);
                    command.toggleFavouriteCallbackListener(status, response.data, command.id);
                }

            });
        }
    }
}
