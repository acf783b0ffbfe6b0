/*
 * Posts the command's dynamic test instances to the cloud service on a background task and reports
 * the result, with error replies reduced to their message, through the command's callback.
 */
using System;
using ZalnoFen.Cloud;
using ZalnoFen.Commands;
using ZalnoFen.Enumerations;
using Newtonsoft.Json;
using System.Threading.Tasks;
using Constants = ZalnoFen.Constants;

namespace ZalnoFen.ViewModel
{
    public class TestInstanceViewModel : BaseViewModel
    {
        TestInstanceCommand command;
        APIResponseStatus status = APIResponseStatus.ERROR;
        string data = "Sorry Something went wrong. Please try after some time.";
        JsonSerializerSettings _settingsJson;
        string _response;
        public override void Execute(ICommands commands)
        {
            command = commands as TestInstanceCommand;
            // These settings leave null properties out of the serialized request and ignore JSON
            // members that have no matching property.
            _settingsJson = new JsonSerializerSettings
            {
                NullValueHandling = NullValueHandling.Ignore,
                MissingMemberHandling = MissingMemberHandling.Ignore
            };
            var dynamicTestInstance = command.DynamicTestInstances;
            _response = JsonConvert.SerializeObject(dynamicTestInstance);
            Task.Run(async () =>
            {
                // The body sent is serialized with _settingsJson, so null members of the test
                // instances are omitted from the request.
                var response = await CloudService.GetCloud().GetDynamicTestInstance(JsonConvert.SerializeObject(dynamicTestInstance, _settingsJson));

                ProcessResponse(response);
            });
        }
        /// <summary>
        /// Public, so a reply obtained elsewhere can go through the same mapping; it needs command
        /// to have been set by Execute first.
        /// </summary>
        public void ProcessResponse(Cloud.Model.Response response)
        {
            if (response.status == "error")
            {
                // An "error" body is parsed as an error object and only its Message goes to the
                // callback.
                ZalnoFen.Model.Response.Error errorResponse = JsonConvert.DeserializeObject<ZalnoFen.Model.Response.Error>(response.data);
                data = errorResponse.Message;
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
            // When reached from Execute this runs on the thread-pool task, not on the caller's
            // thread.
            command.callbackListener(status, data);
        }
        void UpdateRealmAttempt()
        {
        }
    }
}
