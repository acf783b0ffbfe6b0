/*
 * Stores one string value per synced data category, plus an integer ReSyncVersion, in a Realm
 * object. Because Id defaults to a fixed primary key, every instance created without setting Id
 * gets the same key.
 */
using Realms;

namespace ZalnoFen.Model
{
	public class SyncTime : RealmObject
    {
		[PrimaryKey]
        [Preserve]		
		public string Id { get; set; } = "ipchealth";

        [Preserve]
        public string SurveyAssignments { get; set; }
        [Preserve]
        public string InstitutionProducts { get; set; }
        [Preserve]
        public string Products { get; set; }
        [Preserve]
        public string Categories { get; set; }
        [Preserve]
        public string UserAssignments { get; set; }
        [Preserve]
        public string LibAssignments { get; set; }
        [Preserve]
        public string TrainingPlans { get; set; }
        [Preserve]
        public string ProductCollections { get; set; }
        [Preserve]
        public string TrainingPlanProducts { get; set; }
        [Preserve]
        public string B2CAllProducts { get; set; }
        [Preserve]
        public string B2CAssignments { get; set; }
        /// <summary>
        /// This is the only field besides the key that is not a string.
        /// </summary>
        [Preserve]
        public int ReSyncVersion { get; set; }
        [Preserve]
        public string Enrolments { get; set; }
        [Preserve]
        public string EnrolmentAssignments { get; set; }
    }
}
