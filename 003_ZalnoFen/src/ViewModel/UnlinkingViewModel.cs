/*
 * Asks the cloud service to unlink a linked user with the command's unlink token on a background
 * task, writes the reply to the console, and reports a status with the raw reply body.
 */
using System;
using ZalnoFen.Cloud;
using ZalnoFen.Commands;
using ZalnoFen.Enumerations;
using ZalnoFen.Model;
using ZalnoFen.offline;
using Newtonsoft.Json;
using System.Threading.Tasks;
using Formatting = Newtonsoft.Json.Formatting;
using Constants = ZalnoFen.Constants;
namespace ZalnoFen.ViewModel
{
    public class UnlinkingViewModel : BaseViewModel
    {
        UnlinkUserCommand command;
        APIResponseStatus status = APIResponseStatus.ERROR;
        public override void Execute(ICommands commands)
        {
            command = (commands as UnlinkUserCommand);
            // Execute returns before the request finishes, and the callback runs on a thread-pool
            // thread.
            Task.Run(async () =>
            {
                // There is no try/catch inside the task, so an exception thrown here ends the task
                // without any callback.
                var response = await CloudService.GetCloud().UnlinkkUserAsync(command.linkUserId, command.unlinkAccountTocken);
                System.Console.WriteLine(">>>>>>>>= " + response.data);
                System.Console.WriteLine(">>>>>>>>= " + (String)response);
                // Each branch reports response.data unchanged; only the status differs, with
                // "internalError" mapped to INTERNAL_ERROR and any other unrecognised value
                // treated as SUCCESS.
                if (response.status == "error")
                {
                    status = APIResponseStatus.ERROR;
                    command.callbackListener(status, response.data);
                }
                else if (response.status == "internalError")
                {
                    status = APIResponseStatus.INTERNAL_ERROR;
                    command.callbackListener(status, response.data);

                }
                else
                {
                    status = APIResponseStatus.SUCCESS;

                    command.callbackListener(status, response.data);
                }

            });
        }
    }
}
