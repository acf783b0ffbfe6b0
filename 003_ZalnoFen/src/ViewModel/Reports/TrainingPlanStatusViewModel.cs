/*
 * Requests the status of a training plan for an assignment and forwards the reply body unchanged
 * to the callback, tagged ERROR, INTERNAL_ERROR or SUCCESS from the reply's status string.
 */
using System;
using ZalnoFen.Cloud;
using ZalnoFen.Commands;
using ZalnoFen.Enumerations;
using Newtonsoft.Json;

namespace ZalnoFen.ViewModel.Reports
{
	public class TrainingPlanStatusViewModel : BaseViewModel
	{
        TrainingPlanStatusCommand command;
        APIResponseStatus status = APIResponseStatus.ERROR;
        string data = "";
        public override async void Execute(ICommands commands)
        {
            command = commands as TrainingPlanStatusCommand;

            Cloud.Model.Response response = await CloudService.GetCloud().FetchTrainingPlanStatus(command.trainingPlanId, command.assignmentId);

            // The error body is not parsed here, so an error reply in any format reaches the
            // callback without a deserialization step that could throw first.
            if (string.Equals(response.status, "error"))
            {
                status = APIResponseStatus.ERROR;
            }
            else if (string.Equals(response.status, "internalError"))
            {
                status = APIResponseStatus.INTERNAL_ERROR;
            }
            else
            {

                status = APIResponseStatus.SUCCESS;
            }
            command.callbackListener(status, response.data);
        }
    }
}
