/*
 * Realm-stored record keyed by an integer product id, holding that product's list of attempt
 * groups.
 */
using System.Collections.Generic;
using Newtonsoft.Json;
using Realms;

namespace ZalnoFen.Model.Exam
{
    public class DynamicTestInstances : RealmObject
    {
        [PrimaryKey]
        public int ProductId { get; set; }

        public IList<Attempts> Attempts { get; }
    }
}
