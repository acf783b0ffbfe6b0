/*
 * Downloads leaderboard details in the background and caches them in the local database. Execute
 * starts FetchLaderBoardData, which runs the cloud request on a thread-pool task. Only responses
 * with status "success" or "data" are passed on to LeaderBoardProcessResponse. That method stores
 * the "leaderBoards" section of the JSON, and its returned status is kept in the status field.
 */
using ZalnoFen.Cloud;
using ZalnoFen.Cloud.Model;
using ZalnoFen.Enumerations;
using ZalnoFen.Model.Dashboard;
using ZalnoFen.Model.Response;
using ZalnoFen.offline;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using System;
using System.Runtime.CompilerServices;
using System.Threading.Tasks;

namespace ZalnoFen.ViewModel
{
    public class LeaderBoardView : BaseViewModel
    {
        private APIResponseStatus status = APIResponseStatus.ERROR;
        JsonSerializerSettings _settings;

        public void Execute()
        {
            FetchLaderBoardData();
        }

        private void FetchLaderBoardData()
        {
            Task.Run(async() =>
            {
                Response response = await CloudService.GetCloud().FetchLaderboardDetailsAsync();
                if (response.status == "success" || response.status == "data")
                {
                    status = LeaderBoardProcessResponse(response);
                }
            });
        }

        /// <summary>
        /// Synchronized keeps concurrent calls from writing the leaderboard record at the same
        /// time. A parse failure, such as a missing "leaderBoards" key, is only logged, and the
        /// method still returns SUCCESS.
        /// </summary>
        [MethodImpl(MethodImplOptions.Synchronized)]
        public APIResponseStatus LeaderBoardProcessResponse(Cloud.Model.Response response)
        {
            Console.WriteLine("ERROR_LOG: ");
            var data = "";
            if (response.status == "error")
            {
                Error error = JsonConvert.DeserializeObject<Error>(response.data);
                data = error.Message;
                return APIResponseStatus.ERROR;
            }
            else if (response.status == "internalError")
            {
                data = response.data;

                return APIResponseStatus.INTERNAL_ERROR;
            }
            else
            {
                data = response.data;
                Console.WriteLine("response : "+response.data);
                try
                {
                    LeaderBoardDetailsModel leaderBoard = new LeaderBoardDetailsModel();
                    // Only the leaderBoards value is stored, as JSON text; the rest of the
                    // response is dropped.
                    leaderBoard.data = JObject.Parse(data)["leaderBoards"].ToString();
                    DBService.GetDB().InsertOrUpdateLeaderBoardDetails(leaderBoard);
                }
                catch (Exception e)
                {
                    Console.WriteLine("Exception : "+e);
                }

            }
            return APIResponseStatus.SUCCESS;
        }

    }
}
