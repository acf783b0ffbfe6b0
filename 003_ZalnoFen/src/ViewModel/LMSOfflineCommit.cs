/*
 * Retries server commits for assignments whose earlier commit call failed, as recorded in the
 * local database. Execute builds a request body for each such assignment according to its type. A
 * course uses the stored commit payload for the "icf" format and a SCORM body built from its saved
 * CMI data otherwise. Any other type gets a fixed payload marked COMPLETED. commitStatus sends
 * each body on a background task, and ProcessResponse clears the failed flag once the server
 * accepts it.
 */
using ZalnoFen.Cloud;
using ZalnoFen.Cloud.Model;
using ZalnoFen.com.dorvanor.factory;
using ZalnoFen.com.dorvanor.reader.models;
using ZalnoFen.Commands;
using ZalnoFen.Enumerations;
using ZalnoFen.Model;
using ZalnoFen.Model.Home;
using ZalnoFen.offline;
using Newtonsoft.Json;
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using System.Threading.Tasks;

namespace ZalnoFen.ViewModel
{
    public class LMSOfflineCommit : BaseViewModel
    {
        public override void Execute(ICommands commands)
        {
            List<Assignment> failedApiStatusAssignemntData = DBService.GetDB().GetAllPatchCallFailedProducts();
            foreach (Assignment assignment in failedApiStatusAssignemntData)
            {
                // A course with no saved CMI data has nothing to resend, so its failed flag is
                // cleared without making any call.
                if (assignment.CmiData == null && assignment.ProductType == ProductType.COURSE.ToString().ToLower())
                {
                    DBService.GetDB().UpdateLmsCommitAPIStatus(assignment.ProductId, false);
                    continue;
                }
                if (assignment.CmiData != null && assignment.ProductType == ProductType.COURSE.ToString().ToLower())
                {
                    //scormpayload
                    string body;
                    if (DBService.GetDB().GetProduct(assignment.ProductId).Format == "icf")
                    {
                        //icf
                        body = assignment.CommitPayLoad;
                    }
                    else
                    {
                        //scorm
                        body = CourseCommitObject.MakeScormCommitBody(assignment, assignment.CmiData, -1)["cloudcmi"];
                    }
                    if (body == null || body == "")
                    {
                        DBService.GetDB().UpdateLmsCommitAPIStatus(assignment.ProductId, false);
                        return;
                    }
                    commitStatus(assignment.ProductId.ToString(), assignment, body);
                    continue;
                }
                Product product = DBService.GetDB().GetProduct(assignment.ProductId);
                // Starts from a template in which every field is zero and the status is
                // INCOMPLETE. Only the assignment number, the product id and the status are then
                // overwritten from local data.
                LmsCommitPayLoad payLoad = JsonConvert.DeserializeObject<LmsCommitPayLoad>("{\"productStatus\":{\"assignmentId\":0,\"attempt\":0,\"product\":{\"id\":0,\"readPercentage\":0,\"lastReadPage\":0,\"minScore\":\"0\",\"rawScore\":0,\"maxScore\":0,\"status\":\"INCOMPLETE\"}}}");
                payLoad.ProductStatus.AssignmentId = assignment.AssignmentNumber;
                payLoad.ProductStatus.Product.Id = product.ProductId;
                payLoad.ProductStatus.Product.Status = "COMPLETED";
                string json = JsonConvert.SerializeObject(payLoad);
                commitStatus(assignment.ProductId.ToString(), assignment, json);
            }
        }

        private void commitStatus(string productId, Assignment assignment, string patchObject)
        {
            // The call is not awaited, so Execute moves on to the next assignment while earlier
            // commits are still in flight.
            Task.Run(async () =>
            {
                Cloud.Model.Response response = await CloudService.GetCloud().ScormPatchAsync(productId, App.tocken, patchObject);
                ProcessResponse(response, assignment.ProductId.ToString());
            });
        }

        /// <summary>
        /// Synchronized lets only one finished commit update the database at a time, because
        /// several background tasks may complete together. Any status other than "error" or
        /// "internalError" counts as accepted.
        /// </summary>
        [MethodImpl(MethodImplOptions.Synchronized)]
        private void ProcessResponse(Cloud.Model.Response response, string productid)
        {
            if(response.status != "error" && response.status != "internalError")
            {
                DBService.GetDB().UpdateLmsCommitAPIStatus(System.Convert.ToInt32(productid), false);
            }
        }
    }
}
