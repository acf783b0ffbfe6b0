/*
 * Fetches dynamic product status for an id and a date range, saves the returned productStatus list
 * to the local database and reports the outcome through the command's callback.
 */
using System;
using System.Collections.Generic;
using ZalnoFen.Enumerations;
using ZalnoFen.Commands;
using ZalnoFen.Cloud;
using ZalnoFen.Cloud.Model;
using Newtonsoft.Json.Linq;
using ZalnoFen.Model;
using ZalnoFen.offline;
namespace ZalnoFen.ViewModel
{
    public class DynamicProductStatusModel : BaseViewModel
    {
        public override async void Execute(ICommands commands)
        {
            APIResponseStatus status = APIResponseStatus.ERROR;

            DynamicProductStatusCommand command = (DynamicProductStatusCommand)commands;
            Response response = await CloudService.GetCloud().FetchDynamicProductStatus(command.Id, command.startDate, command.endDate);
            // Any status other than error or internalError starts out as success, and it is set
            // back to ERROR below when no status entries come back.
            if (response.status != "error" && response.status != "internalError")
            {
                status = APIResponseStatus.SUCCESS;
                JObject jsonObject = JObject.Parse(response.data);
                // The null-conditional yields null when the productStatus key is absent, and the
                // check below treats that like an empty list.
                List<DynamicStatus> objects = jsonObject["productStatus"]?.ToObject<List<DynamicStatus>>();
                if (objects != null && objects.Count > 0)
                {
                    DBService.GetDB().UpdateDynamicStatus(objects);
                }
                else
                {
                    status = APIResponseStatus.ERROR;
                }

            }
            // The callback always gets the raw response data, whatever the status.
            command.callbackListener.Invoke(status, response.data);
        }
    }
}
