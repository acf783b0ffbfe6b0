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
    /// <summary>
    /// Fetches the startup token: the domain token when IsDomainCall is set, else a guest token for
    /// the device's uuid. While nobody is signed in the token becomes the public token that the
    /// cloud client sends.
    /// </summary>
    public class SplashViewModel : BaseViewModel
    {
        private APIResponseStatus status = APIResponseStatus.ERROR;
        private string data = "";
        private NavigationCommand command;

        public override async void Execute(ICommands commands)
        {
            command = (NavigationCommand)commands;
            // Without a network the token cannot be fetched; the caller gets ERROR at once.
            if (!command.IsConnected)
            {
                command.callbackListener(status, data);
                return;
            }
            Response response = command.IsDomainCall ? await CloudService.GetCloud().GetDomainTocketAsync(App.DomainName) : await CloudService.GetCloud().GetTempUser(command.uuid);
            if (response.status == "error")
            {
                Error error = JsonConvert.DeserializeObject<Error>(response.data);
                data = error.Message;
                status = APIResponseStatus.ERROR;
            }
            else if (response.status == "internalError")
            {
                data = response.data;
                status = APIResponseStatus.INTERNAL_ERROR;
            }
            else
            {
                if (command.IsDomainCall)
                {
                    DBService.GetDB().AddDomainTockenResponse(new DomainTockenInfo());
                }
                if (!App.isLoggedIn)
                {
                    App.PublicTocken = JsonConvert.DeserializeObject<LoginResponse>(response.data).Tocken;
                    CloudService.GetCloud().UpdateTocken(App.PublicTocken);
                }
                data = response.data;
                status = APIResponseStatus.SUCCESS;
            }
            command.callbackListener(status, data);
        }
    }
}
