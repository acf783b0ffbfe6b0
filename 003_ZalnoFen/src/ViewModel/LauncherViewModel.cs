/*
 * Exchanges the authorization key from a LauncherCommand for a launch token and reports the result
 * through the command's callbackListener. On success it resets the public token, cancels any
 * running sync, clears the local Realm database and passes the response to CommonUtils to be
 * processed as a login. On an internal error it marks the app as logged out.
 */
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
    public class LauncherViewModel : BaseViewModel
    {
        private APIResponseStatus status = APIResponseStatus.ERROR;

        private string data = "Authentication Failed!";
        private LauncherCommand command;

        private JsonSerializerSettings settingsJson;

        public override async void Execute(ICommands commands)
        {
            string autTocken = DBService.GetDB().GetActiveAccount().Tocken?.JwtTocken;
            this.command = (LauncherCommand)commands;
            settingsJson = new JsonSerializerSettings
            {
                NullValueHandling = NullValueHandling.Ignore,
                MissingMemberHandling = MissingMemberHandling.Ignore
            };
            Cloud.Model.Response response = await CloudService.GetCloud().GetLaunchToken(command.authKey);
            if (response.status == "error")
            {
                Error error = JsonConvert.DeserializeObject<Error>(response.data, settingsJson);
                data = error.Message;
                status = APIResponseStatus.ERROR;
            }
            else if (response.status == "internalError")
            {
                data = response.data;
                status = APIResponseStatus.ERROR;
                App.isLoggedIn = false;
            }
            else
            {
                App.PublicTocken = "";
                App.SyncHandler?.CancelSync();
                status = APIResponseStatus.SUCCESS;
                data = response.data;
                // The database is cleared before the login response is processed, so the new
                // session's data is written into an empty store.
                DBService.GetDB().ClearRealmDB();
                CommonUtils.GetInstance().ProcessLoginSuccessResponse(response.data);
            }
            command.callbackListener(status, data);
        }

    }
}
