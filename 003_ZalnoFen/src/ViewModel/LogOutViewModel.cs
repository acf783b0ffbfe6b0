/*
 * Logs the user out and reports the outcome through the NavigationCommand's callbackListener. It
 * first clears the logged-in flag and user name on App, then requests a tenant token using the
 * tenant ID and secret key held on App. Because the local state is cleared before the request, the
 * app counts as logged out even if the token request fails.
 */
using System;
using ZalnoFen.Cloud;
using ZalnoFen.Cloud.Model;
using ZalnoFen.Commands;
using ZalnoFen.Enumerations;
using ZalnoFen.Model;
using ZalnoFen.Model.Response;
using ZalnoFen.offline;
using Newtonsoft.Json;

namespace ZalnoFen.ViewModel
{
    public class LogOutViewModel : BaseViewModel
    {
        Tocken tocken;
        private APIResponseStatus status = APIResponseStatus.ERROR;

        private string data = "";
        private NavigationCommand command;
        private JsonSerializerSettings settingsJson;

        public override async void Execute(ICommands commands)
        {
            command = (NavigationCommand)commands;
            App.isLoggedIn = false;
            App.UserName = "";
            PreTocken preToken = new PreTocken();
            preToken.ID = App.IPCHealthTenantID;
            preToken.SECRET = App.IPCHealthSecretKey;
            settingsJson = new Newtonsoft.Json.JsonSerializerSettings
            {
                NullValueHandling = NullValueHandling.Ignore,
                MissingMemberHandling = MissingMemberHandling.Ignore
            };
            Cloud.Model.Response response = await CloudService.GetCloud().TenantTocken(JsonConvert.SerializeObject(preToken));
            if (response.status == "error")
            {
                Error error = JsonConvert.DeserializeObject<Error>(response.data);
                data = error.Message;
                status = APIResponseStatus.ERROR;
            }
            else if (response.status == "internalError")
            {
                data = response.data;
                status = APIResponseStatus.ERROR;
            }
            else
            {
                // On success, CommonUtils.Logout handles the response, and its return value
                // becomes the text passed to the callback.
                data = CommonUtils.GetInstance().Logout(response);
                status = APIResponseStatus.SUCCESS;
            }
            command.callbackListener(status, data);
        }
    }
}
