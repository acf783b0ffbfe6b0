/*
 * Persists one boolean log status per user id, stored as a Realm object.
 */
using Realms;

namespace ZalnoFen.Model
{
	public class SettingsLogger : RealmObject
	{
		[PrimaryKey]
		[Preserve]
		public string UserId { get; set; }

		[Preserve]
		public bool LogStatus { get; set; }
	}
}
