using System.Linq;
using System.Threading.Tasks;
using ZalnoFen.Cloud;
using ZalnoFen.Commands;
using ZalnoFen.com.dorvanor.factory;
using ZalnoFen.Enumerations;
using ZalnoFen.Model;
using ZalnoFen.offline;

namespace ZalnoFen.ViewModel
{
    /// <summary>
    /// Brings the server's status of one course up to date before it opens: progress of the
    /// course whose earlier commit failed is sent again and, once accepted, no longer marked as
    /// failed. A course with nothing pending reports SUCCESS at once.
    /// </summary>
    public class CourseStatusSyncModel : BaseViewModel
    {
        private APIResponseStatus status = APIResponseStatus.SUCCESS;
        private string data = "";
        private CourseStatusSyncCommand command;

        public override void Execute(ICommands commands)
        {
            command = (CourseStatusSyncCommand)commands;
            int productId = int.Parse(command.id);
            Assignment assignment = DBService.GetDB().GetAllPatchCallFailedProducts().FirstOrDefault(item => item.ProductId == productId);
            if (assignment == null || assignment.CmiData == null)
            {
                command.callbackListener(status, data);
                return;
            }
            // icf courses resend the payload saved with the commit; SCORM courses rebuild it from
            // their CMI data, as LMSOfflineCommit does.
            string body = DBService.GetDB().GetProduct(productId).Format == "icf" ? assignment.CommitPayLoad : CourseCommitObject.MakeScormCommitBody(assignment, assignment.CmiData, -1)["cloudcmi"];
            // Progress that gives no body cannot be sent; like LMSOfflineCommit, it is no longer
            // marked as pending.
            if (string.IsNullOrEmpty(body))
            {
                DBService.GetDB().UpdateLmsCommitAPIStatus(productId, false);
                command.callbackListener(status, data);
                return;
            }
            Task.Run(async () =>
            {
                Cloud.Model.Response response = await CloudService.GetCloud().UpdateProductStatus(command.id, App.tocken, body);
                data = response.data;
                if (response.status == "error" || response.status == "internalError")
                {
                    status = APIResponseStatus.ERROR;
                }
                else
                {
                    DBService.GetDB().UpdateLmsCommitAPIStatus(productId, false);
                }
                command.callbackListener(status, data);
            });
        }
    }
}
