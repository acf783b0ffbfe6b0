using Realms;

namespace ZalnoFen.Model.Dashboard
{
    /// <summary>
    /// The leaderboard reply kept as JSON text under one fixed key.
    /// </summary>
    public class LeaderBoardDetailsModel : RealmObject
    {
        [PrimaryKey]
        public string Id { get; set; } = "ipchealth";
        public string data { get; set; }
    }
}
