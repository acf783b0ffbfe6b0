/*
 * Realm record, unique per user id, listing that user's offline content ids.
 */
using System.Collections.Generic;
using Realms;

namespace ZalnoFen.Model
{
    public class PreviousUser : RealmObject
    {
        [PrimaryKey]
        public string UserId { get; set; }
        public IList<int> OfflineContentIds { get; }
 
    }
}
