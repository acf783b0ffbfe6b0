/*
 * Links one user account to another through the cloud service and forwards the outcome to the
 * LinkUserCommand's callbackListener. The command's user is wrapped in a LinkAccountPayload and
 * sent as JSON together with the primary and linked user ids. The raw response data goes to the
 * callback under ERROR, INTERNAL_ERROR or SUCCESS. If an exception is thrown anywhere in the call,
 * no callback is made.
 */
using ZalnoFen.Cloud;
using ZalnoFen.Commands;
using ZalnoFen.Enumerations;
using ZalnoFen.Model;
using Newtonsoft.Json;
using System;

namespace ZalnoFen.ViewModel
{
    public class LinkingViewModel : BaseViewModel
    {
        private APIResponseStatus status = APIResponseStatus.ERROR;
        private LinkUserCommand command;

        public override async void Execute(ICommands commands)
        {
            command = (LinkUserCommand)commands;
            try 
            { 
                LinkAccountPayload linkAccountPayload = new LinkAccountPayload(command.user);
                Cloud.Model.Response response = await CloudService.GetCloud().LinkUserAsync(command.primaryUserId, command.linkUserId, JsonConvert.SerializeObject(linkAccountPayload));
                Console.WriteLine(">>>>>>>>= " + response.data);
                Console.WriteLine(">>>>>>>>= " + response);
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
            } catch(Exception e) { }
        }

    }
}
