/*
 * Requests a one-time password for a user. It checks the command's type and user id, then sends a
 * serialized request that carries the tenant id. The callback gets either an error message or the
 * user id taken from the reply, and nothing is sent when either field is null or empty.
 */
using System;
using ZalnoFen.Enumerations;
using ZalnoFen.Commands;
using ZalnoFen.Cloud.Model;
using ZalnoFen.Cloud;
using ZalnoFen.Model;
using ZalnoFen.Model.Response;

namespace ZalnoFen.ViewModel
{
    public class GenerateOTPViewModel : BaseViewModel
    {
        private GenerateOtpCommand command;
        private APIResponseStatus status = APIResponseStatus.ERROR;
        /// <summary>
        /// This message is passed to the callback unchanged when the type or the user id is
        /// missing.
        /// </summary>
        private string data = "Please Enter Username/Password";
        public  override async void Execute(ICommands commands)
        {
            command = (GenerateOtpCommand)commands;
            if (!(string.IsNullOrEmpty(command.type) || string.IsNullOrEmpty(command.userid)))
            {
                generateOtpRequest request = new generateOtpRequest();
                request.Type = command.type;
                request.UserId = command.userid;
                // The tenant id is the command's tenantId after it passes through CommonUtils.
                request.TenantId = CommonUtils.GetInstance().getProperTenantIdAndSetTocken(command.tenantId);
                Response Response = await CloudService.GetCloud().GenerateOtpAsync(Newtonsoft.Json.JsonConvert.SerializeObject(request));
                // This call runs after the request, whatever the outcome of that request.
                CloudService.GetCloud().UpdateTocken(App.tocken, null);
                if (Response.status == "error")
                {
                    Error err = Newtonsoft.Json.JsonConvert.DeserializeObject<Error>(Response.data);
                    data = err.Message;
                    status = APIResponseStatus.ERROR;
                }
                else if (Response.status == "internalError")
                {
                    data = Response.data;
                    // Here internalError is reported as ERROR, not INTERNAL_ERROR.
                    status = APIResponseStatus.ERROR;
                }
                else
                {
                    status = APIResponseStatus.SUCCESS;
                    data = Response.data;
                    UserVerifyResponse generateOtpResponse = Newtonsoft.Json.JsonConvert.DeserializeObject<UserVerifyResponse>(Response.data);
                    // The callback gets only the UserId from the reply, which replaces the raw
                    // data set above.
                    data = generateOtpResponse.UserId;
                }
                command.callbackListener.Invoke(status, data);
            }
            else
            {
                command.callbackListener.Invoke(status, data);
            }
        }
    }
}
