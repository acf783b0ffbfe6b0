/*
 * Fetches course details for the command's id and reports the result through the command's
 * callback, since the async void Execute cannot be awaited by its caller.
 */
using System;
using ZalnoFen.Enumerations;
using ZalnoFen.Commands;
using ZalnoFen.Cloud.Model;

using ZalnoFen.Cloud;

namespace ZalnoFen.ViewModel
{
    public class DetailsViewModel : BaseViewModel
    {
        private DetailsCommand _command;
        private APIResponseStatus _status = APIResponseStatus.ERROR;

        public override async void Execute(ICommands commands)
        {
            _command = (DetailsCommand)commands;
            Response Response = await CloudService.GetCloud().GetCourseDetailsAsync(_command.id);
            // Only these two status strings count as success, and the raw data goes to the
            // callback either way.
            if (Response.status == "success" || Response.status == "data")
            {
                _status = APIResponseStatus.SUCCESS;
            }
            _command.callbackListener.Invoke(_status, Response.data);
        }
    }

}
