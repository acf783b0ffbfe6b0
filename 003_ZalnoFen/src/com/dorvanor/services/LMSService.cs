/*
 * Stores a course's SCORM or ICF progress data in the local database and then sends it to the
 * cloud. UpdateCMIData reads the product's stored CMI data and assignment, builds a commit
 * dictionary, and may save its "offlinecmi" entry locally. It then calls ProductStatusCall. That
 * call patches the "cloudcmi" entry to the cloud, reports the outcome to the optional listener,
 * and requests a dynamic product status whose callback publishes a sync event. The product id and
 * dictionary live in fields, so the asynchronous step reads whatever the latest UpdateCMIData call
 * stored.
 */
using System;
using System.Collections.Generic;
using ZalnoFen.Cloud;
using ZalnoFen.Commands;
using ZalnoFen.com.dorvanor.factory;
using ZalnoFen.Enumerations;
using ZalnoFen.Helper;
using ZalnoFen.offline;
using ZalnoFen.ViewModel;
using Newtonsoft.Json.Linq;

namespace ZalnoFen.com.dorvanor.services
{
    public class LMSService
    {
        /// <summary>
        /// Holds the body built by the latest update: "offlinecmi" is saved locally and "cloudcmi"
        /// is sent in the cloud patch.
        /// </summary>
        private Dictionary<string, string> objectDictionary;

        private string _productID;
        private string scoInstance;

        public LMSService() { }

        /// <summary>
        /// _productId must parse as an int, since int.Parse is applied to it for every database
        /// lookup.
        /// </summary>
        public void UpdateCMIData(string cmiData, string _productId, bool _isIcfContent, Action<APIResponseStatus, string> callbackListener = null)
        {
            _productID = _productId;
            string existingCMIData = DBService.GetDB().GetCMIData(int.Parse(_productId));
            scoInstance = DBService.GetDB().GetScoInstanceId(int.Parse(_productId));
            string scoId = DBService.GetDB().GetScoId(int.Parse(_productId));
            var assignment = AssignmentHelper.GetRelevantAssignment(DBService.GetDB().GetProduct(int.Parse(_productId)));

            if (_isIcfContent)
            {
                // With no listener the ICF commit body is built; with a listener, the config body.
                if (callbackListener == null)
                {
                    objectDictionary = CourseCommitObject.MakeICFLMSCommitBody(assignment, cmiData, -1);
                }
                else
                {
                    objectDictionary = CourseCommitObject.MakeICFLMSConfigBody(assignment, cmiData, -1);
                }
                DBService.GetDB().AddCMIData(int.Parse(_productId), objectDictionary["offlinecmi"], scoInstance, scoId);

            }
            else
            {
                // Without both SCO identifiers nothing is built or stored, and control goes
                // straight to the cloud step.
                if (string.IsNullOrEmpty(assignment.ScoId) || string.IsNullOrEmpty(assignment.ScoInstanceId))
                {
                    ProductStatusCall(callbackListener);
                    return;
                }
                objectDictionary = CourseCommitObject.MakeScormCommitBody(assignment, cmiData, -1);
                if (existingCMIData == null || string.IsNullOrEmpty(existingCMIData))
                {
                    DBService.GetDB().AddCMIData(int.Parse(_productId), objectDictionary["offlinecmi"], scoInstance, scoId);
                }
                else
                {
                    // Once stored data records lesson status "completed", it is kept locally,
                    // although the new body is still sent to the cloud below.
                    string lessonStatus = (string)JObject.Parse(existingCMIData).GetValue("cmi.core.lesson_status");
                    if (lessonStatus != "completed")
                    {
                        DBService.GetDB().AddCMIData(int.Parse(_productId), objectDictionary["offlinecmi"], scoInstance, scoId);
                    }
                }

            }
            ProductStatusCall(callbackListener);
        }


        /// <summary>
        /// Being async void, UpdateCMIData returns without awaiting the patch or the status
        /// refresh.
        /// </summary>
        private async void ProductStatusCall(Action<APIResponseStatus, string> callbackListener)
        {
            APIResponseStatus status = APIResponseStatus.SUCCESS;
            try
            {
                // A failed patch is reported to the listener as ERROR; the status refresh below still runs.
                var response = await CloudService.GetCloud().ScormPatchAsync(_productID, App.tocken, objectDictionary["cloudcmi"]);
                // Only these two status strings count as failure; any other value leaves SUCCESS.
                if (response.status == "error" || response.status == "internalError")
                {
                    status = APIResponseStatus.ERROR;
                }
            }
            catch (Exception)
            {
                status = APIResponseStatus.ERROR;
            }
            // The listener receives an empty string as data in both outcomes.
            callbackListener?.Invoke(status, "");
            // The assignment is read again so the status request carries its start and end dates
            // in dashboard format.
            var assignment = AssignmentHelper.GetRelevantAssignment(DBService.GetDB().GetProduct(int.Parse(_productID)));
            DynamicProductStatusCommand dynamicProductStatusCommand = new DynamicProductStatusCommand()
            {
                Id = int.Parse(_productID),
                startDate = CommonUtils.GetInstance().GetDateInDashboardFormat(assignment.StartAt.ToString()),
                endDate = CommonUtils.GetInstance().GetDateInDashboardFormat(assignment.EndAt.ToString()),
                callbackListener = DynamicsProductStatusCallback
            };

            DynamicProductStatusModel viewModel = new DynamicProductStatusModel();
            viewModel.Execute(dynamicProductStatusCommand);
        }

        /// <summary>
        /// The data string is ignored; only the status is published, tagged with this product's id.
        /// </summary>
        private void DynamicsProductStatusCallback(APIResponseStatus status, string data)
        {
            App.PublishEvent.PublishSubscribedSyncEvents(status, ResponseType.DYNAMIC_PRODUCT_STATUS, int.Parse(_productID));
        }
    }
}
