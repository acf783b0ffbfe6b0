/*
 * Verifies an OTP for a user and tenant with the cloud service, restores the app token on the
 * cloud client afterwards, and reports ERROR with a message or SUCCESS with the validity value
 * from the reply.
 */
using System;
using ZalnoFen.Cloud;
using ZalnoFen.Commands;
using ZalnoFen.Enumerations;
using ZalnoFen.Model;
using ZalnoFen.offline;
using Newtonsoft.Json;
using Constants = ZalnoFen.Constants;

namespace ZalnoFen.ViewModel
{
    public class VerifyOTPViewModel : BaseViewModel
    {
        OtpVerifyCommand command;
        APIResponseStatus status = APIResponseStatus.ERROR;
        string data = "Incorrect OTP";
        public override async void Execute(ICommands commands)
        {
            command = (commands as OtpVerifyCommand);
            VerifyOTPRequest request = new VerifyOTPRequest();
            request.Otp = command.otp;
            request.UserId = command.userid;
            // Type is copied only when given, so a null type leaves the request's own default.
            if (command.type != null)
            {
                request.Type = command.type;
            }
            request.TenantId = CommonUtils.GetInstance().getProperTenantIdAndSetTocken(command.tenantId);
            var response = await CloudService.GetCloud().VerifyOtpAsync(JsonConvert.SerializeObject(request));
            // Runs whatever the outcome, putting App.tocken back on the cloud client right after
            // the request.
            CloudService.GetCloud().UpdateTocken(App.tocken);

            if (response.status == "error")
            {
                Model.Response.Error errorResponse = JsonConvert.DeserializeObject<Model.Response.Error>(response.data);
                data = errorResponse.Message;
                status = APIResponseStatus.ERROR;
            }
            else if (response.status == "internalError")
            {
                data = response.data;
                // Internal errors are reported as ERROR, not INTERNAL_ERROR.
                status = APIResponseStatus.ERROR;
            }
            else
            {
                status = APIResponseStatus.SUCCESS;
                VerifyOTPResponse verifyRes = JsonConvert.DeserializeObject<VerifyOTPResponse>(response.data);

                // On success data carries the reply's IsValid value rather than the raw body.
                data = verifyRes.IsValid;
            }


            command.callbackListener(status, data);
        }
    }
}
